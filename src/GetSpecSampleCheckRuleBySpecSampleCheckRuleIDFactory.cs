/*
 * Turns the current row of a data reader into a new SpecSampleCheckRule, one column at a time.
 * Construct never calls Read, so the caller must already have moved the reader onto a row and
 * calls this once per row. Each column is found by name and tested for a database null. Only then
 * is it read with a typed getter, so a null column leaves that property as the new object holds
 * it.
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
    internal sealed class GetSpecSampleCheckRuleBySpecSampleCheckRuleIDFactory : IDomainObjectFactory<SpecSampleCheckRule>
    {

        /// <summary>
        /// Factory method to construct a record of SpecSampleCheckRule
        /// </summary>
        /// <param name="reader">IDataReader containing the fields of the SpecSampleCheckRuleand the retrieved row from the database</param>
        /// <returns>A SpecSampleCheckRule instance</returns>
        public SpecSampleCheckRule Construct(IDataReader reader)
        {
            // A fresh object per call means rows never share state. Every property not set below
            // keeps whatever value the constructor gives it.
            SpecSampleCheckRule specSampleCheckRule = new SpecSampleCheckRule();

            // GetOrdinal finds the column by name, so the order of columns in the result does not
            // matter. A column missing from the result makes this lookup throw rather than be
            // skipped, and that holds for every column below.
            int indexSpecSampleCheckRuleID = reader.GetOrdinal("SpecSampleCheckRuleID");
            // The null test has to come before the typed read because an int getter cannot return
            // null. Without it, a null ID would fail instead of leaving the property unset.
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
                // DisplayOrder is read with GetInt16, so the column must hold a 16-bit integer.
                // The insert factory likewise sends it as DbType.Int16.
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
                // Flags is copied as one Int32 with no masking or decoding.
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
                // CreatedOn and LastUpdatedOn are copied exactly as the reader returns them. This
                // code applies no time zone conversion.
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
                // Active is read with GetBoolean, so the column must hold a bit or boolean value.
                specSampleCheckRule.Active = reader.GetBoolean(indexActive);
            }
            // An object is returned even when every column was null, so this method hands back an
            // entity and never null.
            return specSampleCheckRule;
        }
    }
    #endregion
}
