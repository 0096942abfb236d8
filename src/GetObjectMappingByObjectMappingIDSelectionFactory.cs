/*
 * Builds the GetObjectMappingByObjectMappingID stored procedure command with a single 32-bit
 * objectMappingID input. It maps that parameter name to the ObjectMappingID property for error
 * reporting.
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
  /// Defines the structured query to execute GetObjectMappingByObjectMappingID
  /// </summary>
	internal sealed class GetObjectMappingByObjectMappingIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, int objectMappingID)
		{
			string storedProcName = "GetObjectMappingByObjectMappingID";

			var dbCommandWrapper = db.GetStoredProcCommand(storedProcName);

			// This parameter name is lower-camel, unlike "RecordID" in the locking lookup, so the
			// mapper below checks for "objectMappingID".
			db.AddInParameter(dbCommandWrapper, "objectMappingID", DbType.Int32, objectMappingID);

			return dbCommandWrapper;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The check is case-sensitive. "objectMappingID" becomes "ObjectMappingID", and any
			// other name throws.
			if (dbParameter == "objectMappingID")
				return "ObjectMappingID";

			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
