/*
 * Builds the stored-procedure command that inserts an equation set and reads back the key the
 * database assigns. It also translates procedure parameter names into entity property names for
 * error reporting. ConstructInsertCommand must run first, and SetNewID copies the output value
 * onto the entity only after the command has executed. MapDbParameterToBusinessEntityProperty
 * serves the repository's SQL error handler, which uses it to name the failing property in a
 * validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class EquationSetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<EquationSet>
	{

		#region Construct insert command

		public EquationSetInsertFactory()
		{
		}

		public DbCommand ConstructInsertCommand(Database db, EquationSet equationSet)
		{
			var command = db.GetStoredProcCommand("InsertEquationSet");
			// Each nullable or reference property follows the same pattern. When it is null the
			// parameter is declared without a value; otherwise the value is passed. Either way
			// every parameter is always added to the command.
			if (!equationSet.Active.HasValue)
			{
				db.AddInParameter(command, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "active", DbType.Boolean, equationSet.Active);
			}
			if (equationSet.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, equationSet.CreatedBy);
			}
			if (!equationSet.CreatedOn.HasValue)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, equationSet.CreatedOn);
			}
			if (equationSet.EquationDescription == null)
			{
				db.AddInParameter(command, "equationDescription", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "equationDescription", DbType.String, equationSet.EquationDescription);
			}
			// The key is an output parameter that the procedure fills in; SetNewID reads it back
			// after execution.
			db.AddOutParameter(command, "equationSetID", DbType.Int32, equationSet.EquationSetID);
			if (equationSet.EquationSetName == null)
			{
				db.AddInParameter(command, "equationSetName", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "equationSetName", DbType.String, equationSet.EquationSetName);
			}
			if (!equationSet.Flags.HasValue)
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, equationSet.Flags);
			}
			if (equationSet.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, equationSet.LastUpdatedBy);
			}
			if (!equationSet.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, equationSet.LastUpdatedOn);
			}
			if (!equationSet.InstrumentID.HasValue)
			{
				db.AddInParameter(command, "instrumentID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "instrumentID", DbType.Int32, equationSet.InstrumentID);
			}
			// LocationID is passed directly with no null check, unlike the other properties above.
			db.AddInParameter(command, "locationID", DbType.Int32, equationSet.LocationID);
			return command;
		}

		public void SetNewID(Database db, DbCommand command, EquationSet equationSet)
		{
			// This only works after the command has executed. The unboxing cast needs an Int32, so
			// a DBNull left in the output parameter would throw InvalidCastException.
			var NewID = (int)db.GetParameterValue(command, "equationSetID");
			equationSet.EquationSetID = NewID;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Example: a validation error naming flags is reported as Flags. equationSetID has no
			// case here, so like any other unlisted name it throws ArgumentException.
			switch (dbParameter)
			{
				case "active":
					return "Active";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "equationDescription":
					return "EquationDescription";
				case "equationSetName":
					return "EquationSetName";
				case "flags":
					return "Flags";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "instrumentID":
					return "InstrumentID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
		#endregion
	}
}
