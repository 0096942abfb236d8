/*
 * Turns a row of the result of ProcessManySpecSampleCheckRuleXML into a SpecSampleCheckRule.
 * ProcessManySpecSampleCheckRuleXMLSelectionFactory builds that procedure call with a single XML
 * string parameter. This factory reads the rows that come back, one Construct call per row, after
 * the caller has moved the reader onto it. It reads the same columns as the by-ID factory and adds
 * ActionRequired, so every row must carry that column too.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Domain Object Factory

    /// <summary>
    /// Factory to construct a SpecSampleCheckRule.
    /// </summary>
    internal class ProcessManySpecSampleCheckRuleXMLFactory : IDomainObjectFactory<SpecSampleCheckRule>
    {
        #region IDomainObjectFactory<SpecSampleCheckRule> Members

        /// <summary>
        /// Factory method to construct a record of SpecSampleCheckRule
        /// </summary>
        /// <param name="reader">IDataReader containing the fields of the SpecSampleCheckRuleand the retrieved row from the database</param>
        /// <returns>A SpecSampleCheckRule instance</returns>
        public SpecSampleCheckRule Construct(IDataReader reader)
        {
            // A new object per row keeps rows independent. Properties whose columns are null keep
            // the constructor's values.
            SpecSampleCheckRule specSampleCheckRule = new SpecSampleCheckRule();

            // Each column is located by name, and a name missing from the result makes GetOrdinal
            // throw. The IsDBNull test guards the typed read that follows, because an int getter
            // cannot yield null.
            int indexSpecSampleCheckRuleID = reader.GetOrdinal("SpecSampleCheckRuleID");
            if (!reader.IsDBNull(indexSpecSampleCheckRuleID))
            {
                specSampleCheckRule.SpecSampleCheckRuleID = reader.GetInt32(indexSpecSampleCheckRuleID);
            }
            int indexSpecID = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(indexSpecID))
            {
                specSampleCheckRule.SpecID = reader.GetInt32(indexSpecID);
            }
            int indexDisplayOrder = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(indexDisplayOrder))
            {
                // GetInt16 requires a 16-bit column, the same type the insert factory uses for
                // displayOrder.
                specSampleCheckRule.DisplayOrder = reader.GetInt16(indexDisplayOrder);
            }
            int indexOccurance = reader.GetOrdinal("Occurance");
            if (!reader.IsDBNull(indexOccurance))
            {
                specSampleCheckRule.Occurance = reader.GetInt32(indexOccurance);
            }
            int indexFieldName = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(indexFieldName))
            {
                specSampleCheckRule.FieldName = reader.GetString(indexFieldName);
            }
            int indexOperator = reader.GetOrdinal("Operator");
            if (!reader.IsDBNull(indexOperator))
            {
                specSampleCheckRule.Operator = reader.GetString(indexOperator);
            }
            int indexOperand = reader.GetOrdinal("Operand");
            if (!reader.IsDBNull(indexOperand))
            {
                specSampleCheckRule.Operand = reader.GetString(indexOperand);
            }
            int indexCondition = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(indexCondition))
            {
                specSampleCheckRule.Condition = reader.GetString(indexCondition);
            }
            int indexComment = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(indexComment))
            {
                specSampleCheckRule.Comment = reader.GetString(indexComment);
            }
            int indexAction = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(indexAction))
            {
                specSampleCheckRule.Action = reader.GetString(indexAction);
            }
            int indexActionType = reader.GetOrdinal("ActionType");
            if (!reader.IsDBNull(indexActionType))
            {
                specSampleCheckRule.ActionType = reader.GetString(indexActionType);
            }
            int indexEquation = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(indexEquation))
            {
                specSampleCheckRule.Equation = reader.GetString(indexEquation);
            }
            int indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                specSampleCheckRule.Flags = reader.GetInt32(indexFlags);
            }
            int indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                specSampleCheckRule.CreatedBy = reader.GetString(indexCreatedBy);
            }
            int indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                // Dates are copied as read, with no time zone conversion in this code.
                specSampleCheckRule.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }
            int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                specSampleCheckRule.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }
            int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn))
            {
                specSampleCheckRule.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }
            int indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive))
            {
                // The Active column must hold a bit or boolean value for GetBoolean.
                specSampleCheckRule.Active = reader.GetBoolean(indexActive);
            }
            // ActionRequired is the one column only this factory reads. Because GetOrdinal throws
            // if the result lacks it, a result shaped for the by-ID factory cannot be read here.
            int indexActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(indexActionRequired))
            {
                // ActionRequired is read as a string, not a boolean, and copied without
                // interpretation.
                specSampleCheckRule.ActionRequired = reader.GetString(indexActionRequired);
            }
            // An entity is always returned, even if every column was null.
            return specSampleCheckRule;
        }
        #endregion
    }
    #endregion
}
