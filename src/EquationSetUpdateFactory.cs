/*
 * Builds the stored-procedure command that updates an existing equation set. It also translates
 * procedure parameter names into entity property names for the repository's SQL error handler. The
 * parameters mirror the insert factory, except that equationSetID is an input carrying the
 * entity's key rather than an output receiving a new one. No key is read back, so this class has
 * no SetNewID.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class EquationSetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<EquationSet>
	{

		#region Construct update command

		public EquationSetUpdateFactory()
		{
		}

		public DbCommand ConstructUpdateCommand(Database db, EquationSet equationSet)
		{
			var command = db.GetStoredProcCommand("UpdateEquationSet");
			// A null property declares its parameter without a value, and any other property
			// passes its value. Either way the command always carries all eleven parameters.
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
			// The entity's current key is sent unconditionally as an input.
			db.AddInParameter(command, "equationSetID", DbType.Int32, equationSet.EquationSetID);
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
			// LocationID is passed without a null check.
			db.AddInParameter(command, "locationID", DbType.Int32, equationSet.LocationID);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This covers every parameter added above, including equationSetID. Any other name
			// throws ArgumentException, with the name as the message.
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
				case "equationSetID":
					return "EquationSetID";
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
