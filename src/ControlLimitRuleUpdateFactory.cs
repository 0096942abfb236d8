/*
 * Builds the UpdateControlLimitRule stored-procedure command from a ControlLimitRule entity. The
 * key goes first as an input parameter, followed by every other property. Unlike the insert path,
 * there is no output parameter and no follow-up step, so the command is complete once it has been
 * built. The mapper translates the parameter names a database validation error reports into
 * property names, so the repository can raise a validation exception naming the property.
 */
#region Using references
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	 /// <summary>
	/// ControlLimitRuleUpdateFactory
	/// </summary>
    internal class ControlLimitRuleUpdateFactory : IUpdateFactory<ControlLimitRule>, IDbToBusinessEntityNameMapper
	{
	#region Constructors
		/// <summary>
		/// ControlLimitRuleUpdateFactory
		/// </summary>
		public ControlLimitRuleUpdateFactory() { }
		#endregion

		#region IUpdateFactory Members
		/// <summary>
		/// ConstructUpdateCommand
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, ControlLimitRule controlLimitRule)
		{
			// The parameter names here must match the procedure's parameter names and the cases in
			// the mapper below.
			DbCommand command = db.GetStoredProcCommand("UpdateControlLimitRule");
					// The key is added without any null check because it identifies the row to
					// change. Whatever value the entity holds is sent.
					db.AddInParameter(command, "controlLimitRuleID", DbType.Int64, controlLimitRule.ControlLimitRuleID);
						// Same pattern as the insert command: a missing value still declares the
						// parameter, but with no value. The full parameter list is present on
						// every call.
						if (!controlLimitRule.ControlLimitID.HasValue)
						{
							db.AddInParameter(command, "controlLimitID", DbType.Int64);
						}
						else
						{
							db.AddInParameter(command, "controlLimitID", DbType.Int64, controlLimitRule.ControlLimitID);
						}
						if (!controlLimitRule.EvaluartionOrder.HasValue)
						{
							db.AddInParameter(command, "evaluartionOrder", DbType.Int16);
						}
						else
						{
							db.AddInParameter(command, "evaluartionOrder", DbType.Int16, controlLimitRule.EvaluartionOrder);
						}
						if (!controlLimitRule.LimitTypeID.HasValue)
						{
							db.AddInParameter(command, "limitTypeID", DbType.Int32);
						}
						else
						{
							db.AddInParameter(command, "limitTypeID", DbType.Int32, controlLimitRule.LimitTypeID);
						}
						// Strings are tested against null, so an empty string is sent as a real
						// value rather than taking the no-value branch.
						if (controlLimitRule.Operator == null)
						{
							db.AddInParameter(command, "operator", DbType.String);
						}
						else
						{
							db.AddInParameter(command, "operator", DbType.String, controlLimitRule.Operator);
						}
						if (!controlLimitRule.Operand.HasValue)
						{
							db.AddInParameter(command, "operand", DbType.Int32);
						}
						else
						{
							db.AddInParameter(command, "operand", DbType.Int32, controlLimitRule.Operand);
						}
						if (controlLimitRule.Value1 == null)
						{
							db.AddInParameter(command, "value1", DbType.String);
						}
						else
						{
							db.AddInParameter(command, "value1", DbType.String, controlLimitRule.Value1);
						}
						if (controlLimitRule.Value2 == null)
						{
							db.AddInParameter(command, "value2", DbType.String);
						}
						else
						{
							db.AddInParameter(command, "value2", DbType.String, controlLimitRule.Value2);
						}
						// Because Active is a nullable bool, false is sent as a value, while an
						// unset Active takes the no-value branch.
						if (!controlLimitRule.Active.HasValue)
						{
							db.AddInParameter(command, "active", DbType.Boolean);
						}
						else
						{
							db.AddInParameter(command, "active", DbType.Boolean, controlLimitRule.Active);
						}
						if (!controlLimitRule.Flags.HasValue)
						{
							db.AddInParameter(command, "flags", DbType.Int32);
						}
						else
						{
							db.AddInParameter(command, "flags", DbType.Int32, controlLimitRule.Flags);
						}
						// The creation fields are sent on update as well. Whether the procedure
						// overwrites them is decided in the procedure, not here.
						if (!controlLimitRule.CreatedOn.HasValue)
						{
							db.AddInParameter(command, "createdOn", DbType.DateTime);
						}
						else
						{
							db.AddInParameter(command, "createdOn", DbType.DateTime, controlLimitRule.CreatedOn);
						}
						if (controlLimitRule.CreatedBy == null)
						{
							db.AddInParameter(command, "createdBy", DbType.String);
						}
						else
						{
							db.AddInParameter(command, "createdBy", DbType.String, controlLimitRule.CreatedBy);
						}
						// The last-updated fields are copied from the entity unchanged. This
						// command does not stamp them, so the caller must set them before calling
						// Save.
						if (!controlLimitRule.LastUpdatedOn.HasValue)
						{
							db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
						}
						else
						{
							db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, controlLimitRule.LastUpdatedOn);
						}
						if (controlLimitRule.LastUpdatedBy == null)
						{
							db.AddInParameter(command, "lastUpdatedBy", DbType.String);
						}
						else
						{
							db.AddInParameter(command, "lastUpdatedBy", DbType.String, controlLimitRule.LastUpdatedBy);
						}

			return command;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// MapDbParameterToBusinessEntityProperty
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps a parameter name from a validation message to a property name. For example,
			// "limitTypeID" becomes "LimitTypeID". The key has a case here because it is an input
			// parameter of this command.
			switch (dbParameter)
			{
				case "controlLimitRuleID":
					return "ControlLimitRuleID";
				case "controlLimitID":
							return "ControlLimitID";
						case "evaluartionOrder":
							return "EvaluartionOrder";
						case "limitTypeID":
							return "LimitTypeID";
						case "operator":
							return "Operator";
						case "operand":
							return "Operand";
						case "value1":
							return "Value1";
						case "value2":
							return "Value2";
						case "active":
							return "Active";
						case "flags":
							return "Flags";
						case "createdOn":
							return "CreatedOn";
						case "createdBy":
							return "CreatedBy";
						case "lastUpdatedOn":
							return "LastUpdatedOn";
						case "lastUpdatedBy":
							return "LastUpdatedBy";
				// Any name without a case throws an ArgumentException carrying the name, so a
				// parameter added above also needs an entry here.
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
    }
}
