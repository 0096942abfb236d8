/*
 * Builds the insert command for a SourceSystem: eleven input parameters taken from the entity's
 * properties, plus an Int64 output parameter for the new ID. The repository's Add passes this
 * factory to the base Add, and once the command has run, SetNewID copies the output value into the
 * entity's SourceSystemID. The mapper serves the repository's HandleSqlException, which splits a
 * validation error message at its colon and maps the part before it to a property name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SourceSystemInsertFactory
    /// </summary>
	internal sealed class SourceSystemInsertFactory : IInsertFactory<SourceSystem>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Build
        /// </summary>
        /// <param name="db"></param>
        /// <param name="sourceSystem"></param>
        /// <returns></returns>
		public DbCommand ConstructInsertCommand(Database db, SourceSystem sourceSystem)
		{
			DbCommand insertCommand = db.GetStoredProcCommand("InsertSourceSystem");

			// Each field uses the same pattern: a null property adds the parameter with a null
			// value, otherwise the property's value is passed, so every parameter is on the
			// command whether or not it has a value.
			if (sourceSystem.SourceSystemName == null)
			{
				db.AddInParameter(insertCommand, "sourceSystemName", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "sourceSystemName", DbType.String, sourceSystem.SourceSystemName);
			}

			if (sourceSystem.UserName == null)
			{
				db.AddInParameter(insertCommand, "userName", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "userName", DbType.String, sourceSystem.UserName);
			}

			if (sourceSystem.UserPassward == null)
			{
				db.AddInParameter(insertCommand, "userPassward", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "userPassward", DbType.String, sourceSystem.UserPassward);
			}

			if (sourceSystem.ConnectionString == null)
			{
				db.AddInParameter(insertCommand, "connectionString", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "connectionString", DbType.String, sourceSystem.ConnectionString);
			}

			if (sourceSystem.MethodType == null)
			{
				db.AddInParameter(insertCommand, "methodType", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "methodType", DbType.String, sourceSystem.MethodType);
			}

			// Flags, Active and the two dates are typed Int32, Boolean and DateTime here, so
			// changing a column type means changing the DbType as well as the stored procedure.
			if (sourceSystem.Flags == null)
			{
				db.AddInParameter(insertCommand, "flags", DbType.Int32, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "flags", DbType.Int32, sourceSystem.Flags);
			}

			if (sourceSystem.Active == null)
			{
				db.AddInParameter(insertCommand, "active", DbType.Boolean, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "active", DbType.Boolean, sourceSystem.Active);
			}

			if (sourceSystem.LastUpdated == null)
			{
				db.AddInParameter(insertCommand, "lastUpdated", DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "lastUpdated", DbType.DateTime, sourceSystem.LastUpdated);
			}

			if (sourceSystem.LastUpdatedBy == null)
			{
				db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, sourceSystem.LastUpdatedBy);
			}

			if (sourceSystem.CreatedOn == null)
			{
				db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, sourceSystem.CreatedOn);
			}

			if (sourceSystem.CreatedBy == null)
			{
				db.AddInParameter(insertCommand, "createdBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(insertCommand, "createdBy", DbType.String, sourceSystem.CreatedBy);
			}

			// Size 8 is the byte width of an Int64; the value SetNewID reads after execution comes
			// from this output.
			db.AddOutParameter(insertCommand, "sourceSystemID", DbType.Int64, 8);

			return insertCommand;
		}

        /// <summary>
        /// Set
        /// </summary>
        /// <param name="db"></param>
        /// <param name="command"></param>
        /// <param name="sourceSystem"></param>
		public void SetNewID(Database db, DbCommand command, SourceSystem sourceSystem)
		{
			// Unboxing to long throws InvalidCastException if the output holds DBNull or any type
			// other than long, so this must only run after the insert command has executed and set
			// it.
			long newID = (long)db.GetParameterValue(command, "SourceSystemID");
			sourceSystem.SourceSystemID = newID;
		}

        /// <summary>
        /// Map
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// For example, a validation message "userName:..." split at the colon gives
			// "userName", which maps to "UserName"; names outside these twelve, including
			// differently cased ones, throw ArgumentException.
			switch (dbParameter)
			{
				case "sourceSystemID":
					return "SourceSystemID";

				case "sourceSystemName":
					return "SourceSystemName";

				case "userName":
					return "UserName";

				case "userPassward":
					return "UserPassward";

				case "connectionString":
					return "ConnectionString";

				case "methodType":
					return "MethodType";

				case "flags":
					return "Flags";

				case "active":
					return "Active";

				case "lastUpdated":
					return "LastUpdated";

				case "lastUpdatedBy":
					return "LastUpdatedBy";

				case "createdOn":
					return "CreatedOn";

				case "createdBy":
					return "CreatedBy";

				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
