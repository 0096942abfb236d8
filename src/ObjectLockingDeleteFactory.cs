/*
 * Builds the DeleteObjectLocking stored procedure command from an ObjectLockingDeleteIdentity. The
 * repository's Remove creates that identity from an entity's BelongsTo and RecordID.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Delete ObjectLocking
  /// </summary>
	internal sealed class ObjectLockingDeleteFactory : IDeleteFactory<ObjectLockingDeleteIdentity>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory Members

		public DbCommand ConstructDeleteCommand(Database db, ObjectLockingDeleteIdentity identity)
		{
			string storedProcName = "DeleteObjectLocking";
			var dbCommandWrapper = db.GetStoredProcCommand(storedProcName);

			// Both values go to the procedure: RecordID as a 64-bit integer and BelongsTo as a
			// string.
			db.AddInParameter(dbCommandWrapper, "RecordID", DbType.Int64, identity.RecordID);
			db.AddInParameter(dbCommandWrapper, "BelongsTo", DbType.String, identity.BelongsTo);

			return dbCommandWrapper;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members


		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only "RecordID" is translated. Any other name, including "BelongsTo", throws
			// ArgumentException.
			if (dbParameter == "RecordID")
				return "RecordID";

			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
