/*
 * Builds the command for the GetJobStandardHistoryByJobStandardHistoryID stored procedure with one
 * Int64 parameter, jobStandardHistoryID, set to the key the caller passes. The Int64 type matches
 * the GetInt64 read of JobStandardHistoryID in the history factories.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class
		GetJobStandardHistoryByJobStandardHistoryIDSelectionFactory :
		ISelectionFactory<Int64>
	{
		#region Constructors

		public GetJobStandardHistoryByJobStandardHistoryIDSelectionFactory()
		{
		}

		#endregion

		#region Selection Factory Implementation

		public DbCommand ConstructSelectCommand(
			Database db, Int64 jobStandardHistoryID)
		{
			DbCommand dbCommand =
				db.GetStoredProcCommand("GetJobStandardHistoryByJobStandardHistoryID");

			db.AddInParameter(dbCommand, "jobStandardHistoryID",
				System.Data.DbType.Int64, jobStandardHistoryID);

			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps only the case-sensitive name jobStandardHistoryID, to itself. Every other name
			// throws an ArgumentException whose message is that name.
			if (dbParameter == "jobStandardHistoryID")
				return "jobStandardHistoryID";
			else
				throw new ArgumentException(dbParameter);
		}

		#endregion
	}
}
