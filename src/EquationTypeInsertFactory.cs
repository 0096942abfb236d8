/*
 * Builds the stored-procedure command that inserts an equation type and copies the
 * database-assigned key back onto the entity. It also maps procedure parameter names to entity
 * property names for error reporting. ConstructInsertCommand runs first, and SetNewID only after
 * the command has executed, since it reads the output parameter. Compared with the equation set
 * insert, there is no location or instrument, and the name travels in a parameter called
 * equationType.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>

	/// EquationTypeInsertFactory.cs

	/// </summary>

	internal sealed class EquationTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<EquationType>
	{

		#region Construct insert command

		public EquationTypeInsertFactory()
		{
		}

		/// <summary>

		/// Construct insert command.

		/// </summary>

		/// <param name="db">The DB.</param>

		/// <param name="equationType">Type of the equation.</param>

		/// <returns>DbCommand.</returns>

		public DbCommand ConstructInsertCommand(Database db,  EquationType equationType)
		{
			var command = db.GetStoredProcCommand("InsertEquationType");
			// A null property declares its parameter without a value, and a present one passes it.
			// So all eight parameters are always added.
			if (!equationType.Active.HasValue)
			{
				db.AddInParameter(command, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "active", DbType.Boolean, equationType.Active);
			}
			if (equationType.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, equationType.CreatedBy);
			}
			if (!equationType.CreatedOn.HasValue)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, equationType.CreatedOn);
			}
			if (equationType.EquationTypeName == null)
			{
				db.AddInParameter(command, "equationType", DbType.String);
			}
			else
			{
				// EquationTypeName is sent under the parameter name equationType, which the mapper
				// below maps back as EquationType.
				db.AddInParameter(command, "equationType", DbType.String, equationType.EquationTypeName);
			}
			// The new key comes back through this output parameter, which SetNewID reads after execution.
			db.AddOutParameter(command, "equationTypeID", DbType.Int32, 4);
			if (!equationType.Flags.HasValue)
			{
				db.AddInParameter(command, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, equationType.Flags);
			}
			if (equationType.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, equationType.LastUpdatedBy);
			}
			if (!equationType.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, equationType.LastUpdatedOn);
			}
			return command;
		}

		/// <summary>

		/// Sets the new ID.

		/// </summary>

		/// <param name="db">The DB.</param>

		/// <param name="command">The command.</param>

		/// <param name="equationType">Type of the equation.</param>

		public void SetNewID(Database db,  DbCommand command,  EquationType equationType)
		{
			// The unboxing cast needs an Int32, so a DBNull left in the output parameter would
			// throw InvalidCastException.
			var NewID = (int)db.GetParameterValue(command, "equationTypeID");
			equationType.EquationTypeID = NewID;
		}

		/// <summary>

		/// Map entity property name to database parameter name.

		/// </summary>

		/// <param name="dbParameter">The database parameter.</param>

		/// <returns>String.</returns>

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Example: a validation error naming createdOn is reported as CreatedOn.
			// equationTypeID, and any other unlisted name, throws ArgumentException.
			switch (dbParameter)
			{
				case "active":
					return "Active";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "equationType":
					return "EquationType";
				case "flags":
					return "Flags";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
		#endregion
	}
}
