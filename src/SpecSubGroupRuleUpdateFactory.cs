/*
 * Builds the DbCommand that runs the UpdateSpecSubGroupRule stored procedure from a
 * SpecSubGroupRule, and maps the procedure's parameter names back to entity property names.
 * SpecSubGroupRuleRepository.Save hands this class to the base Save method. If a SqlException
 * follows, HandleSqlException takes the text before the first colon of a validation error as the
 * parameter name and passes it to MapDbParameterToBusinessEntityProperty. For that reason, the
 * names added here and the switch cases must stay identical.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
		/// <summary>
	/// This class implements the IUpdateFactory interface which is responsible for
	/// constructing the DbCommand with the UpdateCommandTemplate of the stored proc defined
	/// in the stored command file
	/// </summary>
	internal class SpecSubGroupRuleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SpecSubGroupRule>

	{

		#region IUpdateFactory<SpecSubGroupRule> Members

		/// <summary>
		/// Build the Update Stored Proc Command for specSubGroupRule
		/// </summary>
		/// <param name="db">The database instance</param>
		/// <param name="specSubGroupRule">The SpecSubGroupRule property</param>
		/// <returns>A DbCommand</returns>
		public DbCommand ConstructUpdateCommand(Database db, SpecSubGroupRule specSubGroupRule)
		{
			// The command is built but not executed here. Execution, connection handling and
			// disposal are done by the repository's base Save.
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateSpecSubGroupRule");
			// The three ID values are added with no null check, unlike the optional fields below.
			// The entity's current values are always sent.
			db.AddInParameter(dbCommand, "specSubGroupRuleID",DbType.Int32, specSubGroupRule.SpecSubGroupRuleID);	
			db.AddInParameter(dbCommand, "specGroupRuleID",DbType.Int32, specSubGroupRule.SpecGroupRuleID);	
			db.AddInParameter(dbCommand, "specID",DbType.Int32, specSubGroupRule.SpecID);	
			// When a property is null, the AddInParameter overload without a value is used, so no
			// CLR null is handed to the parameter.
			if (specSubGroupRule.Name == null)
			{
				db.AddInParameter(dbCommand, "name",DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "name",DbType.String, specSubGroupRule.Name);
			}
			// DisplayOrder is sent as Int16, which matches the GetInt16 the read factories use for
			// the same column.
			if (specSubGroupRule.DisplayOrder == null)
			{
				db.AddInParameter(dbCommand, "displayOrder",DbType.Int16);
			}
			else
			{
				db.AddInParameter(dbCommand, "displayOrder",DbType.Int16, specSubGroupRule.DisplayOrder);
			}
			if (specSubGroupRule.Condition == null)
			{
				db.AddInParameter(dbCommand, "condition",DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "condition",DbType.String, specSubGroupRule.Condition);
			}
			if (specSubGroupRule.Comment == null)
			{
				db.AddInParameter(dbCommand, "comment",DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "comment",DbType.String, specSubGroupRule.Comment);
			}
			if (specSubGroupRule.ConditionColour == null)
			{
				db.AddInParameter(dbCommand, "conditionColour",DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "conditionColour",DbType.String, specSubGroupRule.ConditionColour);
			}
			if (specSubGroupRule.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags",DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags",DbType.Int32, specSubGroupRule.Flags);
			}
			if (specSubGroupRule.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy",DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy",DbType.String, specSubGroupRule.CreatedBy);
			}
			// The audit fields CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn are taken
			// from the entity as they are. Nothing here sets them to the current user or time.
			if (specSubGroupRule.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn",DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn",DbType.DateTime, specSubGroupRule.CreatedOn);
			}
			if (specSubGroupRule.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy",DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy",DbType.String, specSubGroupRule.LastUpdatedBy);
			}
			if (specSubGroupRule.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn",DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn",DbType.DateTime, specSubGroupRule.LastUpdatedOn);
			}
			// Unlike the insert factory, this command adds no output parameter, so no value is
			// read back after execution.
			return dbCommand;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Works with HandleSqlException. For example, the error text "name:too long" splits to
		/// "name", which maps here to "Name", and RepositoryValidationException is raised with
		/// "Name" and "too long".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The match is case-sensitive. "SpecSubGroupRuleID" with a capital S would fall
			// through to the default case.
			switch (dbParameter)
			{
			case "specSubGroupRuleID": return "SpecSubGroupRuleID";
			case "specGroupRuleID": return "SpecGroupRuleID";
			case "specID": return "SpecID";
			case "name": return "Name";
			case "displayOrder": return "DisplayOrder";
			case "condition": return "Condition";
			case "comment": return "Comment";
			case "conditionColour": return "ConditionColour";
			case "flags": return "Flags";
			case "createdBy": return "CreatedBy";
			case "createdOn": return "CreatedOn";
			case "lastUpdatedBy": return "LastUpdatedBy";
			case "lastUpdatedOn": return "LastUpdatedOn";
				// A name that matches no case throws ArgumentException, with the unmatched name as
				// its parameter name. This exception then replaces the
				// RepositoryValidationException that HandleSqlException was building.
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion


	}

}
