using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines a class that is used to build a selection query. 
    /// </summary>
    internal sealed class GetAllFromReportingTemplateSelectionFactory : ISelectionFactory<NullableIdentity>,  IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns a Gets a Selection Command It's a SQL Command that can be executed against the database
        /// and will result in a DataReader of records from the database being returned.
        /// </summary>
        /// <param name="db">The database instance the command is executed against.</param>
        /// <param name="nullableIdentity">Represents the criteria or sorting that is to be used when retrieving the entities from repository.</param>     
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, and the NullableIdentity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromReportingTemplate");
        }

        /// <summary>
        /// Returns a Property Name of the Gets a Business Entity 
        /// </summary>
        /// <param name="dbParameter">Represents the database parameter</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameters exist, so every name is rejected. A validation error raised by this
            // procedure therefore surfaces as ArgumentException.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
   }
}
