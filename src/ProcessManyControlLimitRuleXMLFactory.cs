/*
 * Builds one ControlLimitRule from the current row of the result returned by
 * ProcessManyControlLimitRuleXML. It reads the same rule columns in the same way as
 * GetControlLimitRuleSearchFactory, but without RCount, and adds ActionRequired as a final string
 * column. Each column is found by name and read only when it is not NULL, so NULL columns leave
 * properties at their defaults.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class ProcessManyControlLimitRuleXMLFactory : IDomainObjectFactory<ControlLimitRule>
    {
        #region IDomainObjectFactory<ControlLimitRule> Members

        /// <summary>
        /// The reader must already be positioned on a row. Each call does its own GetOrdinal
        /// lookups, so a result that lacks any column listed here fails.
        /// </summary>
        public ControlLimitRule Construct(IDataReader reader)
        {
                ControlLimitRule controlLimitRule = new ControlLimitRule();

                // Key columns are read with GetInt64, which expects a 64-bit integer column.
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

                // The column name keeps the spelling EvaluartionOrder and is read with GetInt16.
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

                // Operator, Value1 and Value2 are read as strings, while Operand is read as a
                // 32-bit integer.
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

                // Audit columns are copied as stored: dates with GetDateTime, users as strings.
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

                // ActionRequired is the column only this factory reads; the XML procedure's result
                // must include it, or GetOrdinal fails.
                int statementOrdinalActionRequired = reader.GetOrdinal("ActionRequired");
                if (!(reader.IsDBNull(statementOrdinalActionRequired)))
                {
                    controlLimitRule.ActionRequired = reader.GetString(statementOrdinalActionRequired);
                }

                // Properties whose columns were NULL keep the defaults of a new ControlLimitRule.
                return controlLimitRule;
            }


            #endregion
        }
}
