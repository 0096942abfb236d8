/*
 * Builds the UpdateObjectLocking stored procedure command from an ObjectLocking entity, sending
 * all six fields, recordID included. It maps lower-camel parameter names back to entity properties
 * for validation errors. Apart from the procedure name, the command is built exactly as in the
 * insert factory.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Update ObjectLocking
  /// </summary>
	internal class ObjectLockingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ObjectLocking>
	{
		#region IUpdateFactory Members

		public DbCommand ConstructUpdateCommand(Database db, ObjectLocking objectLocking)
		{
			string storedProcName = "UpdateObjectLocking";
			var dbCommandWrapper = db.GetStoredProcCommand(storedProcName);

			// A null string is added as a parameter with no value set, and a non-null one carries
			// its value. programName and lockedBy follow the same pattern.
			if (objectLocking.BelongsTo == null)
				db.AddInParameter(dbCommandWrapper, "belongsTo", DbType.String);
			else
				db.AddInParameter(dbCommandWrapper, "belongsTo", DbType.String, objectLocking.BelongsTo);

			// RecordID, IsLocked and LockedOn are sent without a null check. RecordID is sent as a
			// 64-bit integer.
			db.AddInParameter(dbCommandWrapper, "recordID", DbType.Int64, objectLocking.RecordID);

			if (objectLocking.ProgramName == null)
				db.AddInParameter(dbCommandWrapper, "programName", DbType.String);
			else
				db.AddInParameter(dbCommandWrapper, "programName", DbType.String, objectLocking.ProgramName);

			db.AddInParameter(dbCommandWrapper, "isLocked", DbType.Boolean, objectLocking.IsLocked);

			if (objectLocking.LockedBy == null)
				db.AddInParameter(dbCommandWrapper, "lockedBy", DbType.String);
			else
				db.AddInParameter(dbCommandWrapper, "lockedBy", DbType.String, objectLocking.LockedBy);

			db.AddInParameter(dbCommandWrapper, "lockedOn", DbType.DateTime, objectLocking.LockedOn);

			return dbCommandWrapper;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch is case-sensitive. For example, "isLocked" maps to "IsLocked", and any
			// name outside the six cases throws ArgumentException.
			switch (dbParameter)
			{
				case "belongsTo":
					return "BelongsTo";

				case "recordID":
					return "RecordID";

				case "programName":
					return "ProgramName";

				case "isLocked":
					return "IsLocked";

				case "lockedBy":
					return "LockedBy";

				case "lockedOn":
					return "LockedOn";
			}

			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
