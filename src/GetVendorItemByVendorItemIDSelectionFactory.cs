using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct GetVendorItemByVendorItemID SQL selection commands.
    /// </summary>
    internal sealed class GetVendorItemByVendorItemIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand for execution by a database.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="domainObject">An identity to construct a SQL select command.</param>
        /// <returns>A DbCommand for retrieving a VendorItem from a database.</returns>
        public DbCommand ConstructSelectCommand(Database db, int VendorItemID)
        {
            // Looks up a single vendor item by its 32-bit key.
            DbCommand cmdSelect = db.GetStoredProcCommand("GetVendorItemByVendorItemID");

            db.AddInParameter(cmdSelect, "VendorItemID", DbType.Int32, VendorItemID);
            
            return cmdSelect;
        }

        /// <summary>
        /// Maps a data parameter to a VendorItem business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a VendorItem business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only VendorItemID can be mapped; the comparison is case-sensitive.
            switch (dbParameter)
            {
                    case "VendorItemID":
                        return "VendorItemID";
					
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
