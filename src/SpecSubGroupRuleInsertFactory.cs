using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlTypes;

namespace BraveNor.LIMS.DAL.DataAccess
{
		/// <summary>
	/// This class implements the IInsertFactory interface which is responsible for
	/// constructing the DbCommand with the InsertCommandTemplate of the stored proc defined
	/// in the stored command file and then set the new ID to the business entity
	/// </summary>
	internal sealed class SpecSubGroupRuleInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SpecSubGroupRule>

	{


		#region IInsertFactory<SpecSubGroupRule> Members

		/// <summary>
		/// Build the Insert Stored Proc Command for specSubGroupRule
		/// </summary>
		/// <param name="db">The database instance</param>
		/// <param name="specSubGroupRule">The SpecSubGroupRule property</param>
		/// <returns>A DbCommand</returns>
		public DbCommand ConstructInsertCommand(Database db, SpecSubGroupRule specSubGroupRule)
		{
			// Parameter names here are camelCase. A validation error from the procedure must name
			// one of these so that MapDbParameterToBusinessEntityProperty can resolve it.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertSpecSubGroupRule");
			// SpecGroupRuleID and SpecID are always sent with their current values, with no null
			// branch.
			db.AddInParameter(dbCommand, "specGroupRuleID",DbType.Int32, specSubGroupRule.SpecGroupRuleID);	
			db.AddInParameter(dbCommand, "specID",DbType.Int32, specSubGroupRule.SpecID);	
			// A null property adds the parameter with no value, so the procedure still receives
			// every parameter, as NULL.
			if (specSubGroupRule.Name == null)
			{
				db.AddInParameter(dbCommand, "name",DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "name",DbType.String, specSubGroupRule.Name);
			}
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
			// The new key comes back through this 4-byte output parameter after execution, and
			// SetNewID reads it there.
			db.AddOutParameter(dbCommand, "specSubGroupRuleID", DbType.Int32, 4);
			return dbCommand;
		}

		/// <summary>
		/// This method is used to set the new ID of the business entity after being inserted.
		/// </summary>
		/// <param name="db">The database instance</param>
		/// <param name="command">The database command used to insert the business entity</param>
		/// <param name="specSubGroupRule">The specSubGroupRule instance to which the new ID generated should be set</param>
		public void SetNewID(Database db, DbCommand command, SpecSubGroupRule specSubGroupRule)
		{
			// The cast to int throws if the output comes back as DBNull. The name here is
			// PascalCase while the output was added as "specSubGroupRuleID", so the lookup depends
			// on the provider matching names without regard to case.
			int newSpecSubGroupRuleID = (int)db.GetParameterValue(command, "SpecSubGroupRuleID");
			specSubGroupRule.SpecSubGroupRuleID=newSpecSubGroupRuleID;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Case-sensitive map from the camelCase procedure parameters to entity properties. An
		/// unknown name throws, which replaces the validation error that was being raised.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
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
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion


	}

}
