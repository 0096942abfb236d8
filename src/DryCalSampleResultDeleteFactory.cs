/*
 * Builds the command that runs "DeleteDryCalSampleResult" for one result identifier, and maps that
 * procedure's single parameter name back to the entity property. The sealed class keeps no state.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	
	internal sealed class DryCalSampleResultDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// The identifier is sent as a 64-bit integer. This method only builds the command, so
        /// nothing is deleted until the caller executes it.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, long DryCalSampleResultID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteDryCalSampleResult");
			db.AddInParameter(dbCommand, "DryCalSampleResultID", DbType.Int64, DryCalSampleResultID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				// Here the parameter name and the property name are spelled the same, both
				// starting with a capital letter. Any other input throws an ArgumentException.
				case "DryCalSampleResultID":
					return "DryCalSampleResultID";
                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }

	}
}
