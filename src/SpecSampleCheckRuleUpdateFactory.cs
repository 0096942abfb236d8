/*
 * Builds the UpdateSpecSampleCheckRule stored-procedure command from a SpecSampleCheckRule, and
 * maps that procedure's parameter names back to entity property names. The repository's Save
 * creates this factory and passes it, with the entity, to the base Save. On a SqlException it
 * hands the same object to HandleSqlException as the name mapper. That handler splits a validation
 * message on ':' and passes the part before the first colon to
 * MapDbParameterToBusinessEntityProperty, so a message starting "flags:" is reported against
 * Flags.
 */
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Implements both the update-command interface and the name-mapping interface, so one object
	/// both builds the command and translates parameter names in errors about it.
	/// </summary>
	internal class SpecSampleCheckRuleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SpecSampleCheckRule>
	{
		/// <summary>
		/// Constructs an update command to update the specified domain object.
		/// </summary>
		/// <param name="db"></param>
		/// <param name="specSampleCheckRule"></param>
		/// <returns></returns>
		public DbCommand ConstructUpdateCommand(Database db, SpecSampleCheckRule specSampleCheckRule)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateSpecSampleCheckRule");

			// The ID, specID and active values are added directly. Every other field goes through
			// a null check first.
			db.AddInParameter(dbCommand, "specSampleCheckRuleID", DbType.Int32, specSampleCheckRule.SpecSampleCheckRuleID);
			db.AddInParameter(dbCommand, "specID", DbType.Int32, specSampleCheckRule.SpecID);
			
			// A null field is added through the overload that takes no value, so the parameter
			// still exists with its type and each named parameter is present on every call.
			if (specSampleCheckRule.DisplayOrder == null)
			{
				db.AddInParameter(dbCommand, "displayOrder", DbType.Int16);
			}
			else
			{
				db.AddInParameter(dbCommand, "displayOrder", DbType.Int16, specSampleCheckRule.DisplayOrder);
			}
			if (specSampleCheckRule.Occurance == null)
			{
				db.AddInParameter(dbCommand, "occurance", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "occurance", DbType.Int32, specSampleCheckRule.Occurance);
			}
			if (specSampleCheckRule.FieldName == null)
			{
				db.AddInParameter(dbCommand, "fieldName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "fieldName", DbType.String, specSampleCheckRule.FieldName);
			}
			if (specSampleCheckRule.Operator == null)
			{
				db.AddInParameter(dbCommand, "operator", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "operator", DbType.String, specSampleCheckRule.Operator);
			}
			if (specSampleCheckRule.Operand == null)
			{
				db.AddInParameter(dbCommand, "operand", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "operand", DbType.String, specSampleCheckRule.Operand);
			}
			if (specSampleCheckRule.Condition == null)
			{
				db.AddInParameter(dbCommand, "condition", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "condition", DbType.String, specSampleCheckRule.Condition);
			}
			if (specSampleCheckRule.Comment == null)
			{
				db.AddInParameter(dbCommand, "comment", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "comment", DbType.String, specSampleCheckRule.Comment);
			}
			if (specSampleCheckRule.Action == null)
			{
				db.AddInParameter(dbCommand, "action", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "action", DbType.String, specSampleCheckRule.Action);
			}
			if (specSampleCheckRule.ActionType == null)
			{
				db.AddInParameter(dbCommand, "actionType", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "actionType", DbType.String, specSampleCheckRule.ActionType);
			}
			if (specSampleCheckRule.Equation == null)
			{
				db.AddInParameter(dbCommand, "equation", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "equation", DbType.String, specSampleCheckRule.Equation);
			}
			if (specSampleCheckRule.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, specSampleCheckRule.Flags);
			}
			// CreatedBy and CreatedOn are sent on update exactly as the entity holds them, and
			// nothing here fills them in.
			if (specSampleCheckRule.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, specSampleCheckRule.CreatedBy);
			}
			if (specSampleCheckRule.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, specSampleCheckRule.CreatedOn);
			}
			if (specSampleCheckRule.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, specSampleCheckRule.LastUpdatedBy);
			}
			if (specSampleCheckRule.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specSampleCheckRule.LastUpdatedOn);
			}
			db.AddInParameter(dbCommand, "active", DbType.Boolean, specSampleCheckRule.Active);
			
			return dbCommand;
		}

		/// <summary>
		/// Maps the name of a column to a property name.
		/// </summary>
		/// <param name="dbParameter"></param>
		/// <returns></returns>
		public String MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers the eighteen parameter names added above, each mapped to the property whose
			// name has a capitalised first letter. Matching is case-sensitive.
			switch (dbParameter)
			{
				case "specSampleCheckRuleID":
					return "SpecSampleCheckRuleID";
				case "specID":
					return "SpecID";
				case "displayOrder":
					return "DisplayOrder";
				case "occurance":
					return "Occurance";
				case "fieldName":
					return "FieldName";
				case "operator":
					return "Operator";
				case "operand":
					return "Operand";
				case "condition":
					return "Condition";
				case "comment":
					return "Comment";
				case "action":
					return "Action";
				case "actionType":
					return "ActionType";
				case "equation":
					return "Equation";
				case "flags":
					return "Flags";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "active":
					return "Active";
				default:
					// An unlisted name throws ArgumentException carrying that name as ParamName.
					// Inside HandleSqlException this exception escapes in place of the
					// RepositoryValidationException the handler was about to build.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
