/*
 * Builds one SpecElementRuleExpression from the current row returned by the
 * ProcessManySpecElementRuleExpressionXML procedure. The repository pairs this factory with the
 * XML selection factory in a call to the base Find. It reads every field the insert and update
 * factories send. It also reads ActionRequired, which those factories never send, so the
 * procedure's result set must include that column as well.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{    
    internal class ProcessManySpecElementRuleExpressionXMLFactory: IDomainObjectFactory<SpecElementRuleExpression>
    {

        /// <summary>
        /// Constructs a domain object SpecElementRuleExpression from a data base 
        /// </summary>
        /// 
        /// <param name="reader">A data base content reader</param>
        /// <returns>A domain object SpecElementRuleExpression</returns>	
        public SpecElementRuleExpression Construct(IDataReader reader)
        {

            // Properties whose column is NULL are never assigned, so they keep whatever value the
            // new object starts with.
            SpecElementRuleExpression specElementRuleExpression = new SpecElementRuleExpression();

            // Each column is found by name, and a missing one makes GetOrdinal throw
            // IndexOutOfRangeException. The procedure's output must therefore carry all seventeen
            // column names read here.
            int specElementRuleExpressionIDCol = reader.GetOrdinal("SpecElementRuleExpressionID");
            if (!reader.IsDBNull(specElementRuleExpressionIDCol))
            {
                specElementRuleExpression.SpecElementRuleExpressionID = reader.GetInt32(specElementRuleExpressionIDCol);
            }

            int specSubGroupRuleIDCol = reader.GetOrdinal("SpecSubGroupRuleID");
            if (!reader.IsDBNull(specSubGroupRuleIDCol))
            {
                specElementRuleExpression.SpecSubGroupRuleID = reader.GetInt32(specSubGroupRuleIDCol);
            }

            int specGroupRuleIDCol = reader.GetOrdinal("SpecGroupRuleID");
            if (!reader.IsDBNull(specGroupRuleIDCol))
            {
                specElementRuleExpression.SpecGroupRuleID = reader.GetInt32(specGroupRuleIDCol);
            }

            int specIDCol = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(specIDCol))
            {
                specElementRuleExpression.SpecID = reader.GetInt32(specIDCol);
            }

            int specElementRuleIDCol = reader.GetOrdinal("SpecElementRuleID");
            if (!reader.IsDBNull(specElementRuleIDCol))
            {
                specElementRuleExpression.SpecElementRuleID = reader.GetInt32(specElementRuleIDCol);
            }

            int displayOrderCol = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(displayOrderCol))
            {
                // GetInt16 requires a 16-bit column, the same width the insert and update
                // factories use when they send displayOrder.
                specElementRuleExpression.DisplayOrder = reader.GetInt16(displayOrderCol);
            }

            int columnIDCol = reader.GetOrdinal("ColumnID");
            if (!reader.IsDBNull(columnIDCol))
            {
                specElementRuleExpression.ColumnID = reader.GetInt32(columnIDCol);
            }

            int columnNameCol = reader.GetOrdinal("ColumnName");
            if (!reader.IsDBNull(columnNameCol))
            {
                specElementRuleExpression.ColumnName = reader.GetString(columnNameCol);
            }

            // Operator, Operand and OperatorBitwise are all read as strings, the type the search,
            // insert and update commands use to send them.
            int operatorCol = reader.GetOrdinal("Operator");
            if (!reader.IsDBNull(operatorCol))
            {
                specElementRuleExpression.Operator = reader.GetString(operatorCol);
            }

            int operandCol = reader.GetOrdinal("Operand");
            if (!reader.IsDBNull(operandCol))
            {
                specElementRuleExpression.Operand = reader.GetString(operandCol);
            }

            int operatorBitwiseCol = reader.GetOrdinal("OperatorBitwise");
            if (!reader.IsDBNull(operatorBitwiseCol))
            {
                specElementRuleExpression.OperatorBitwise = reader.GetString(operatorBitwiseCol);
            }

            int flagsCol = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsCol))
            {
                // Flags is read as a 32-bit integer, matching the Int32 parameter the insert and
                // update factories send.
                specElementRuleExpression.Flags = reader.GetInt32(flagsCol);
            }

            int createdByCol = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByCol))
            {
                specElementRuleExpression.CreatedBy = reader.GetString(createdByCol);
            }

            int createdOnCol = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnCol))
            {
                specElementRuleExpression.CreatedOn = reader.GetDateTime(createdOnCol);
            }

            int lastUpdatedByCol = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByCol))
            {
                specElementRuleExpression.LastUpdatedBy = reader.GetString(lastUpdatedByCol);
            }

            int lastUpdatedOnCol = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnCol))
            {
                specElementRuleExpression.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnCol);
            }
            // ActionRequired is read only here. The insert and update commands have no such
            // parameter, so the value reaches the object only through this result set.
            int actionRequiredCol = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredCol))
            {
                specElementRuleExpression.ActionRequired = reader.GetString(actionRequiredCol);
            }

            return  specElementRuleExpression;
            
        }
        
    }
}
