/*
 * Builds a new SpecTestItemCheckRuleDetail from the row an IDataReader is currently on, for
 * generic data-access code that takes this class as an IDomainObjectFactory. Each column is found
 * by name, so the result set may list columns in any order but must contain every name read here.
 * A column holding database NULL is skipped, and its property keeps the value the new entity was
 * created with. The reader is never advanced or closed here, so the caller must move it onto a row
 * first and dispose of it afterwards.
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
	///  This class is used to Construct SpecTestItemCheckRuleDetail Entity and its DataLoaders
	/// </summary>


	internal class GetAllFromSpecTestItemCheckRuleDetailFactory : IDomainObjectFactory<SpecTestItemCheckRuleDetail> 
	{
		
#region IDomainFactory<SpecTestItemCheckRuleDetail> Members
		/// <summary>
		/// Runs once per row. It does no conversion: each column must already have the SQL type
		/// that matches the getter used for it.
		/// </summary>
		public SpecTestItemCheckRuleDetail Construct(IDataReader reader)
		{
			SpecTestItemCheckRuleDetail specTestItemCheckRuleDetail = new SpecTestItemCheckRuleDetail();

			// GetOrdinal throws IndexOutOfRangeException when the result set has no column of that
			// name. Renaming or dropping a column in the stored procedure therefore fails every
			// row, not just rows that contain data.
			int ordSpecTestItemCheckRuleDetailID = reader.GetOrdinal("SpecTestItemCheckRuleDetailID");
			// The IsDBNull check must come before each typed getter, because those getters throw
			// on a NULL value instead of returning a default.
			if (!reader.IsDBNull(ordSpecTestItemCheckRuleDetailID))
			{
				specTestItemCheckRuleDetail.SpecTestItemCheckRuleDetailID = reader.GetInt32(ordSpecTestItemCheckRuleDetailID);
			}
			int ordSpecTestItemCheckRuleID = reader.GetOrdinal("SpecTestItemCheckRuleID");
			if (!reader.IsDBNull(ordSpecTestItemCheckRuleID))
			{
				specTestItemCheckRuleDetail.SpecTestItemCheckRuleID = reader.GetInt32(ordSpecTestItemCheckRuleID);
			}
			int ordSpecID = reader.GetOrdinal("SpecID");
			if (!reader.IsDBNull(ordSpecID))
			{
				specTestItemCheckRuleDetail.SpecID = reader.GetInt32(ordSpecID);
			}
			// GetInt16 does not convert between types. DisplayOrder must come back as a 16-bit
			// column such as smallint; a plain int column throws InvalidCastException.
			int ordDisplayOrder = reader.GetOrdinal("DisplayOrder");
			if (!reader.IsDBNull(ordDisplayOrder))
			{
				specTestItemCheckRuleDetail.DisplayOrder = reader.GetInt16(ordDisplayOrder);
			}
			// OperatorBitwise is read with GetString, so the column must be a character type even
			// though the name suggests a number.
			int ordOperatorBitwise = reader.GetOrdinal("OperatorBitwise");
			if (!reader.IsDBNull(ordOperatorBitwise))
			{
				specTestItemCheckRuleDetail.OperatorBitwise = reader.GetString(ordOperatorBitwise);
			}
			int ordSource = reader.GetOrdinal("Source");
			if (!reader.IsDBNull(ordSource))
			{
				specTestItemCheckRuleDetail.Source = reader.GetString(ordSource);
			}
			int ordFieldName = reader.GetOrdinal("FieldName");
			if (!reader.IsDBNull(ordFieldName))
			{
				specTestItemCheckRuleDetail.FieldName = reader.GetString(ordFieldName);
			}
			int ordOperator = reader.GetOrdinal("Operator");
			if (!reader.IsDBNull(ordOperator))
			{
				specTestItemCheckRuleDetail.Operator = reader.GetString(ordOperator);
			}
			int ordOperand = reader.GetOrdinal("Operand");
			if (!reader.IsDBNull(ordOperand))
			{
				specTestItemCheckRuleDetail.Operand = reader.GetString(ordOperand);
			}
			int ordCondition = reader.GetOrdinal("Condition");
			if (!reader.IsDBNull(ordCondition))
			{
				specTestItemCheckRuleDetail.Condition = reader.GetString(ordCondition);
			}
			int ordEquation = reader.GetOrdinal("Equation");
			if (!reader.IsDBNull(ordEquation))
			{
				specTestItemCheckRuleDetail.Equation = reader.GetString(ordEquation);
			}
			int ordComment = reader.GetOrdinal("Comment");
			if (!reader.IsDBNull(ordComment))
			{
				specTestItemCheckRuleDetail.Comment = reader.GetString(ordComment);
			}
			// Flags is read as a 32-bit integer, the same width the insert and update commands use
			// for their flags parameters.
			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				specTestItemCheckRuleDetail.Flags = reader.GetInt32(ordFlags);
			}
			int ordSpecElementID = reader.GetOrdinal("SpecElementID");
			if (!reader.IsDBNull(ordSpecElementID))
			{
				specTestItemCheckRuleDetail.SpecElementID = reader.GetInt32(ordSpecElementID);
			}
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				specTestItemCheckRuleDetail.CreatedBy = reader.GetString(ordCreatedBy);
			}
			// GetDateTime needs a date/time column; a date stored as text throws instead of being
			// parsed.
			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				specTestItemCheckRuleDetail.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				specTestItemCheckRuleDetail.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}
			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				specTestItemCheckRuleDetail.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}
			// Each call builds and returns a separate entity, so no state is shared between rows.
			return specTestItemCheckRuleDetail;
		}
#endregion


	}
}
