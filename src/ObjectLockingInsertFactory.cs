/*
 * Builds the InsertObjectLocking stored procedure command from an ObjectLocking entity and copies
 * a new RecordID back from the executed command. It also maps lower-camel parameter names to
 * entity properties for validation errors. ConstructInsertCommand has to run first, and SetNewID
 * is meaningful only after the command has executed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Insert ObjectLocking
  /// </summary>
	internal sealed class ObjectLockingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ObjectLocking>
	{
		#region IInsertFactory Members

		public DbCommand ConstructInsertCommand(Database db, ObjectLocking objectLocking)
		{
			string storedProcName = "InsertObjectLocking";
			var dbCommandWrapper = db.GetStoredProcCommand(storedProcName);

			// For a null string, the overload without a value adds the parameter with no value
			// set. Otherwise the string is sent. The same pattern is used for programName and
			// lockedBy.
			if (objectLocking.BelongsTo == null)
				db.AddInParameter(dbCommandWrapper, "belongsTo", DbType.String);
			else
				db.AddInParameter(dbCommandWrapper, "belongsTo", DbType.String, objectLocking.BelongsTo);

			// RecordID, IsLocked and LockedOn are passed straight through with no null check.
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

		/// <summary>
		/// Reads the "RecordID" parameter value from the command after it has run and writes it
		/// onto the entity. The (long) unboxing throws InvalidCastException if that value is DBNull
		/// or of another type.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, ObjectLocking objectLocking)
		{
			var RecordIDField = (long)db.GetParameterValue(command, "RecordID");
			objectLocking.RecordID = RecordIDField;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch is case-sensitive. For example, "programName" becomes "ProgramName"; any
			// name outside these six cases throws.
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
