/*
 * Builds the command that runs the DeleteSorbyIntegrationService procedure for one record key,
 * bound as an Int64, and maps that parameter name back to its entity property for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	
	internal sealed class SorbyIntegrationServiceDeleteFactory : IDeleteFactory<long>
	{

	    public DbCommand ConstructDeleteCommand(Database db, long SorbyIntegrationServiceID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteSorbyIntegrationService");
			db.AddInParameter(dbCommand, "SorbyIntegrationServiceID", DbType.Int64, SorbyIntegrationServiceID);
			
			return dbCommand;
		}

		/// <summary>
		/// Only the key parameter is known; any other name throws an ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "SorbyIntegrationServiceID":
					return "SorbyIntegrationServiceID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
