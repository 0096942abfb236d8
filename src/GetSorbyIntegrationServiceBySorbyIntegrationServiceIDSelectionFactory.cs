/*
 * Builds the stored-procedure command that fetches one integration service record by key, binding
 * the key as one Int64 parameter, and maps that parameter name back to an entity property for
 * error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal sealed class GetSorbyIntegrationServiceBySorbyIntegrationServiceIDSelectionFactory : ISelectionFactory<long>
	{

        public DbCommand ConstructSelectCommand(Database db, long SorbyIntegrationServiceID)
		{
			
			DbCommand dbCommand = db.GetStoredProcCommand("GetSorbyIntegrationServiceBySorbyIntegrationServiceID");
			db.AddInParameter(dbCommand, "SorbyIntegrationServiceID", DbType.Int64, SorbyIntegrationServiceID);
			
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "SorbyIntegrationServiceID":
					return "SorbyIntegrationServiceID";
				default:
					// Any name other than the one parameter bound above is rejected, with the
					// unknown name carried as the exception's parameter name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}

}
