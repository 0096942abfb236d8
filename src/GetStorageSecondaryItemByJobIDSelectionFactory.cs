/*
 * Builds the stored-procedure command that looks up secondary storage items for one job. It also
 * turns the procedure's parameter name back into the entity property name when a validation error
 * names it.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
   	internal sealed class GetStorageSecondaryItemByJobIDSelectionFactory : ISelectionFactory<Int64>
	{
		public GetStorageSecondaryItemByJobIDSelectionFactory()
        { }

		// Warning disabled as database manager is disposed after usage.
		#pragma warning disable CA2000
		public DbCommand ConstructSelectCommand(Database db, Int64 storageSecondaryItemID)
		{
			DbCommand command = db.GetStoredProcCommand("GetStorageSecondaryItemByJobID");
			// The Int64 argument is bound to the procedure's jobID parameter, whatever its local
			// name says.
			db.AddInParameter(command, "jobID", System.Data.DbType.Int64, storageSecondaryItemID);
			return command;
		}
		#pragma warning restore CA2000

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is exact and case-sensitive, so "JobID" or "jobid" falls to the default and
			// throws, with the unknown name as the exception's parameter name.
			switch(dbParameter)
			{
				case "jobID":
					return "JobID";

				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
