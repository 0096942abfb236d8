/*
 * Builds the GetObjectLockingByRecordID stored procedure command with a single 64-bit RecordID
 * input. It maps that one parameter name back to the entity property so validation errors can be
 * reported.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the structured query to execute GetObjectLockingByRecordID
  /// </summary>
	internal sealed class GetObjectLockingByRecordIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, long RecordID)
		{
			string storedProcName = "GetObjectLockingByRecordID";

			var dbCommandWrapper = db.GetStoredProcCommand(storedProcName);

			// The parameter is named "RecordID" with a capital R, which is exactly the one name
			// MapDbParameterToBusinessEntityProperty accepts.
			db.AddInParameter(dbCommandWrapper, "RecordID", DbType.Int64, RecordID);

			return dbCommandWrapper;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The match is case-sensitive. "RecordID" maps to itself, and anything else, such as
			// "recordID", throws.
			if (dbParameter == "RecordID")
				return "RecordID";

			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
