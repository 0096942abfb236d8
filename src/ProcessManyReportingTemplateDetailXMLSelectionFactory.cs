using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines a class that is used to build a selection query. 
    /// </summary>
    internal sealed class ProcessManyReportingTemplateDetailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {     
        /// <summary>
        /// Returns a Gets a Selection Command It's a SQL Command that can be executed against the database
        /// and will result in a DataReader of records from the database being returned.
        /// </summary>
        /// <param name="db">The database instance the command is executed against.</param>
        /// <param name="itemXML">Represents the XML of the items that are to be processed.</param>     
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch is sent as one string parameter. Parsing the XML and applying each
            // item happen inside the stored procedure.
            DbCommand command = db.GetStoredProcCommand("ProcessManyReportingTemplateDetailXML");

            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }

        /// <summary>
        /// Returns a Property Name of the Gets a Business Entity 
        /// </summary>
        /// <param name="dbParameter">Represents the database parameter</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only "XML" can be mapped. Any other name throws an ArgumentException carrying
                // just that name.
                case ("XML"): return ("XML");
                default: throw new ArgumentException(dbParameter);
            }
        }
   }
}
