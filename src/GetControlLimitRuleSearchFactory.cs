/*
 * Builds one ControlLimitRule from the current row of the rule search result. Each column is found
 * by name, checked for DBNull and read with a typed getter, so a NULL column simply leaves its
 * property at the default. Besides the rule's own columns it reads RCount, which
 * ProcessManyControlLimitRuleXMLFactory does not read. The caller positions the reader on a row
 * first; Construct does not advance it.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetControlLimitRuleSearchFactory : IDomainObjectFactory<ControlLimitRule>
    {
        #region IDomainObjectFactory<ControlLimitRule> Members

        /// <summary>
        /// Columns are looked up by name on every call, so column order in the result does not
        /// matter, but every listed column must exist or GetOrdinal fails.
        /// </summary>
        public ControlLimitRule Construct(IDataReader reader)
        {
                ControlLimitRule controlLimitRule = new ControlLimitRule();

                // RCount is read like any other column, and assigned only when it holds a value.
                int statementOrdinalRCount = reader.GetOrdinal("RCount");
                if (!(reader.IsDBNull(statementOrdinalRCount)))
                {
                    controlLimitRule.RCount = reader.GetInt32(statementOrdinalRCount);
                }

                int statementOrdinalControlLimitRuleID = reader.GetOrdinal("ControlLimitRuleID");
                if (!(reader.IsDBNull(statementOrdinalControlLimitRuleID)))
                {
                    controlLimitRule.ControlLimitRuleID = reader.GetInt64(statementOrdinalControlLimitRuleID);
                }
                int statementOrdinalControlLimitID = reader.GetOrdinal("ControlLimitID");
                if (!(reader.IsDBNull(statementOrdinalControlLimitID)))
                {
                    controlLimitRule.ControlLimitID = reader.GetInt64(statementOrdinalControlLimitID);
                }

                // The column name keeps the spelling EvaluartionOrder and must match the result
                // set exactly as written. GetInt16 expects a 16-bit column.
                int statementOrdinalEvaluartionOrder = reader.GetOrdinal("EvaluartionOrder");
                if (!(reader.IsDBNull(statementOrdinalEvaluartionOrder)))
                {
                    controlLimitRule.EvaluartionOrder = reader.GetInt16(statementOrdinalEvaluartionOrder);
                }

                int statementOrdinalLimitTypeID = reader.GetOrdinal("LimitTypeID");
                if (!(reader.IsDBNull(statementOrdinalLimitTypeID)))
                {
                    controlLimitRule.LimitTypeID = reader.GetInt32(statementOrdinalLimitTypeID);
                }

                // Operator and Operand use different getters: Operator is read as a string,
                // Operand as a 32-bit integer.
                int statementOrdinalOperator = reader.GetOrdinal("Operator");
                if (!(reader.IsDBNull(statementOrdinalOperator)))
                {
                    controlLimitRule.Operator = reader.GetString(statementOrdinalOperator);
                }

                int statementOrdinalOperand = reader.GetOrdinal("Operand");
                if (!(reader.IsDBNull(statementOrdinalOperand)))
                {
                    controlLimitRule.Operand = reader.GetInt32(statementOrdinalOperand);
                }

                int statementOrdinalValue1 = reader.GetOrdinal("Value1");
                if (!(reader.IsDBNull(statementOrdinalValue1)))
                {
                    controlLimitRule.Value1 = reader.GetString(statementOrdinalValue1);
                }

                int statementOrdinalValue2 = reader.GetOrdinal("Value2");
                if (!(reader.IsDBNull(statementOrdinalValue2)))
                {
                    controlLimitRule.Value2 = reader.GetString(statementOrdinalValue2);
                }

                // GetBoolean expects a bit column; a NULL leaves Active at its default.
                int statementOrdinalActive = reader.GetOrdinal("Active");
                if (!(reader.IsDBNull(statementOrdinalActive)))
                {
                    controlLimitRule.Active = reader.GetBoolean(statementOrdinalActive);
                }

                int statementOrdinalFlags = reader.GetOrdinal("Flags");
                if (!(reader.IsDBNull(statementOrdinalFlags)))
                {
                    controlLimitRule.Flags = reader.GetInt32(statementOrdinalFlags);
                }

                int statementOrdinalCreatedOn = reader.GetOrdinal("CreatedOn");
                if (!(reader.IsDBNull(statementOrdinalCreatedOn)))
                {
                    controlLimitRule.CreatedOn = reader.GetDateTime(statementOrdinalCreatedOn);
                }

                int statementOrdinalCreatedBy = reader.GetOrdinal("CreatedBy");
                if (!(reader.IsDBNull(statementOrdinalCreatedBy)))
                {
                    controlLimitRule.CreatedBy = reader.GetString(statementOrdinalCreatedBy);
                }

                int statementOrdinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
                if (!(reader.IsDBNull(statementOrdinalLastUpdatedOn)))
                {
                    controlLimitRule.LastUpdatedOn = reader.GetDateTime(statementOrdinalLastUpdatedOn);
                }

                int statementOrdinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
                if (!(reader.IsDBNull(statementOrdinalLastUpdatedBy)))
                {
                    controlLimitRule.LastUpdatedBy = reader.GetString(statementOrdinalLastUpdatedBy);
                }

                // Every property whose column was NULL keeps the value a new ControlLimitRule
                // starts with.
                return controlLimitRule;
            }


            #endregion
        }
}
