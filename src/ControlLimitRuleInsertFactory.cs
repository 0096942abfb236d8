/*
 * Builds the InsertControlLimitRule stored-procedure command from a ControlLimitRule entity. Every
 * property except the key becomes an input parameter, and one 64-bit output parameter is added to
 * receive the key the database generates. After the command has executed, SetNewID reads that
 * output and writes it back onto the same entity. The mapper turns the lower-camel parameter names
 * into Pascal-case property names so that a validation error raised by the procedure can name the
 * offending property.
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
	/// ControlLimitRuleInsertFactory
	/// </summary>
	internal sealed class ControlLimitRuleInsertFactory : IInsertFactory<ControlLimitRule>, IDbToBusinessEntityNameMapper
	{
		#region Constructors
		/// <summary>
		/// ControlLimitRuleInsertFactory
		/// </summary>
		public ControlLimitRuleInsertFactory() { }
		#endregion

		#region IInsertFactory Members
		/// <summary>
		/// ConstructInsertCommand
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, ControlLimitRule controlLimitRule)
		{
			// The parameter names added below are the names the procedure reports in validation
			// messages. Each one needs a matching case in MapDbParameterToBusinessEntityProperty.
			DbCommand command = db.GetStoredProcCommand("InsertControlLimitRule");
				
						// Each nullable property follows the same pattern. When it has no value,
						// the parameter is still declared with its type but given no value. Either
						// way, every parameter appears on the command in a fixed order.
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
						// Reference-type properties are tested against null rather than HasValue.
						// An empty string is not null, so it is sent as a real value.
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
						// Active is a nullable bool, so false and "no value" are different cases.
						// False is sent as a value, while a missing value takes the no-value
						// branch.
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
						// The audit fields are taken from the entity as given. This command does
						// not fill them in, so the caller or the procedure must supply them.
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
			// Declares the output that will carry the new key. The size of 8 is the byte width of
			// a 64-bit integer.
			db.AddOutParameter(command, "controlLimitRuleID", DbType.Int64, 8);

			return command;
		}
		#endregion

		#region SetNewID
		/// <summary>
		/// SetNewID
		/// </summary>
		public void SetNewID(Database db, DbCommand command, ControlLimitRule controlLimitRule)
		{
			// This can only be read after the command has executed. The unboxing cast requires the
			// procedure to have set the output to a 64-bit integer; a DBNull value would make the
			// cast throw an InvalidCastException.
			Int64 NewControlLimitRuleID = (Int64)db.GetParameterValue(command, "ControlLimitRuleID");
			// Writes the generated key onto the caller's own entity instance, so the caller sees
			// the new identifier on the object it passed to Add.
			controlLimitRule.ControlLimitRuleID = NewControlLimitRuleID;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// MapDbParameterToBusinessEntityProperty
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Translates a parameter name taken from a database error message into a property
			// name. For example, "evaluartionOrder" becomes "EvaluartionOrder". The output key is
			// included so that an error naming it can also be mapped.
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
				// A name with no case here throws an ArgumentException instead of being passed
				// through. This means any new parameter must also get a case in this switch.
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
    }
}
