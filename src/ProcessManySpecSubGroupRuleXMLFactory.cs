/*
 * Builds a SpecSubGroupRule from the current row of the result set returned by the
 * ProcessManySpecSubGroupRuleXML stored procedure.
 * SpecSubGroupRuleRepository.ProcessManySpecSubGroupRuleXML passes this class to Find, together
 * with a selection factory that sends the XML text as the procedure's single parameter. Columns
 * are found by name, and NULL values leave the matching property as it was on the new entity.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
 
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;
 
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///  This class is used to Construct SpecSubGroupRule Entity and its DataLoaders
	/// </summary>


	internal class ProcessManySpecSubGroupRuleXMLFactory : IDomainObjectFactory<SpecSubGroupRule> 
	{
		
#region IDomainFactory<SpecSubGroupRule> Members
		/// <summary>
		/// Every column name below must be present in the procedure's result set, or GetOrdinal
		/// throws IndexOutOfRangeException.
		/// </summary>
		public SpecSubGroupRule Construct(IDataReader reader)
		{
			SpecSubGroupRule specSubGroupRule = new SpecSubGroupRule();

			// IsDBNull must be checked first, because GetInt32 throws on NULL rather than
			// returning zero.
			int ordSpecSubGroupRuleID = reader.GetOrdinal("SpecSubGroupRuleID");
			if (!reader.IsDBNull(ordSpecSubGroupRuleID))
			{
				specSubGroupRule.SpecSubGroupRuleID = reader.GetInt32(ordSpecSubGroupRuleID);
			}
			int ordSpecGroupRuleID = reader.GetOrdinal("SpecGroupRuleID");
			if (!reader.IsDBNull(ordSpecGroupRuleID))
			{
				specSubGroupRule.SpecGroupRuleID = reader.GetInt32(ordSpecGroupRuleID);
			}
			int ordSpecID = reader.GetOrdinal("SpecID");
			if (!reader.IsDBNull(ordSpecID))
			{
				specSubGroupRule.SpecID = reader.GetInt32(ordSpecID);
			}
			int ordName = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(ordName))
			{
				specSubGroupRule.Name = reader.GetString(ordName);
			}
			// DisplayOrder is read as Int16, the same DbType the insert and update factories send.
			// The column must therefore be smallint-sized.
			int ordDisplayOrder = reader.GetOrdinal("DisplayOrder");
			if (!reader.IsDBNull(ordDisplayOrder))
			{
				specSubGroupRule.DisplayOrder = reader.GetInt16(ordDisplayOrder);
			}
			int ordCondition = reader.GetOrdinal("Condition");
			if (!reader.IsDBNull(ordCondition))
			{
				specSubGroupRule.Condition = reader.GetString(ordCondition);
			}
			int ordComment = reader.GetOrdinal("Comment");
			if (!reader.IsDBNull(ordComment))
			{
				specSubGroupRule.Comment = reader.GetString(ordComment);
			}
			// ConditionColour is taken as plain text, and no format is checked here.
			int ordConditionColour = reader.GetOrdinal("ConditionColour");
			if (!reader.IsDBNull(ordConditionColour))
			{
				specSubGroupRule.ConditionColour = reader.GetString(ordConditionColour);
			}
			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				specSubGroupRule.Flags = reader.GetInt32(ordFlags);
			}
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				specSubGroupRule.CreatedBy = reader.GetString(ordCreatedBy);
			}
			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				specSubGroupRule.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}
			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				specSubGroupRule.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				specSubGroupRule.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}
			// ActionRequired is read into the entity, but neither the insert nor the update
			// factory sends a parameter for it.
			int ordActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordActionRequired))
			{
				specSubGroupRule.ActionRequired = reader.GetString(ordActionRequired);
			}
			// A new SpecSubGroupRule is returned per row, and the reader stays positioned for the
			// caller.
			return specSubGroupRule;
		}
#endregion


	}
}
