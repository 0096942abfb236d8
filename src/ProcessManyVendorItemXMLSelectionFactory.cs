using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct ProcessManyVendorItemXML SQL selection commands.
    /// </summary>
    internal sealed class ProcessManyVendorItemXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand for execution by a database.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="domainObject">An identity to construct a SQL select command.</param>
        /// <returns>A DbCommand for retrieving a VendorItem from a database.</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // Sends a whole XML document as one string parameter, so many vendor items are
            // processed in one call.
            DbCommand cmdSelect = db.GetStoredProcCommand("ProcessManyVendorItemXML");

            db.AddInParameter(cmdSelect, "XML", DbType.String, itemXML);
            
            return cmdSelect;
        }

        /// <summary>
        /// Maps a data parameter to a VendorItem business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a VendorItem business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                    case "XML":
                        return "XML";
					
            }

            // Unlike the other mappers, this one passes the bare name as the exception message,
            // with no resource text.
            throw new ArgumentException(dbParameter);
        }
    }
}
