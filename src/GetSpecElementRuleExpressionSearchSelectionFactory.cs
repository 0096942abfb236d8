/*
 * Turns a GetSpecElementRuleExpressionSearchIdentity into a call of the
 * GetSpecElementRuleExpressionSearch stored procedure. It also translates that procedure's
 * camel-case parameter names back to the identity's property names. The repository's search method
 * builds the identity from its arguments and hands it to ConstructSelectCommand. When the server
 * raises a validation error, the repository uses MapDbParameterToBusinessEntityProperty to name
 * the property involved. Both members must keep the same thirteen names in step: a name added to
 * the command but not to the switch would surface as an ArgumentException during error handling.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for domain object GetSpecElementRuleExpressionSearchIdentity
    /// </summary>
    internal sealed class GetSpecElementRuleExpressionSearchSelectionFactory:
        ISelectionFactory<GetSpecElementRuleExpressionSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a select DbCommand for domain object GetSpecElementRuleExpressionSearchIdentity
        /// </summary>
        /// <returns>A select DbCommand for GetSpecElementRuleExpression</returns>	
        public DbCommand ConstructSelectCommand(Database db, GetSpecElementRuleExpressionSearchIdentity domainObject)
        {
            // Every filter and paging value is added unconditionally, nulls from the identity
            // included, so the procedure always receives all thirteen parameters whether or not a
            // filter was given.
            DbCommand selectCommand = db.GetStoredProcCommand("GetSpecElementRuleExpressionSearch");
            db.AddInParameter(selectCommand, "specElementRuleExpressionID", System.Data.DbType.Int32, domainObject.SpecElementRuleExpressionID);
            db.AddInParameter(selectCommand, "specSubGroupRuleID", System.Data.DbType.Int32, domainObject.SpecSubGroupRuleID);
            db.AddInParameter(selectCommand, "specGroupRuleID", System.Data.DbType.Int32, domainObject.SpecGroupRuleID);
            db.AddInParameter(selectCommand, "specID", System.Data.DbType.Int32, domainObject.SpecID);
            db.AddInParameter(selectCommand, "specElementRuleID", System.Data.DbType.Int32, domainObject.SpecElementRuleID);
            // displayOrder goes as Int16, matching the short? search argument and the 16-bit
            // DisplayOrder column that the row factories read.
            db.AddInParameter(selectCommand, "displayOrder", System.Data.DbType.Int16, domainObject.DisplayOrder);
            db.AddInParameter(selectCommand, "columnID", System.Data.DbType.Int32, domainObject.ColumnID);
            db.AddInParameter(selectCommand, "operator", System.Data.DbType.String, domainObject.Operator);
            db.AddInParameter(selectCommand, "operand", System.Data.DbType.String, domainObject.Operand);
            db.AddInParameter(selectCommand, "operatorBitwise", System.Data.DbType.String, domainObject.OperatorBitwise);
            // currentPage, pageSize and sortBy are paging and ordering inputs, not entity columns.
            // The mapper still translates them, so a validation error naming one of them can be
            // reported.
            db.AddInParameter(selectCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            return selectCommand;
        }
        
        /// <summary>
        /// Maps command parameter names to domain object property names
        /// </summary>
        /// <param name="dbParameter">Database command parameter name</param>
        /// <returns>Corresponding domain object name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive: "specID" yields "SpecID", while "SpecID"
            // falls to the default branch.
            switch(dbParameter)
            {
                case "specElementRuleExpressionID":
                    return "SpecElementRuleExpressionID";
                
                case "specSubGroupRuleID":
                    return "SpecSubGroupRuleID";
                
                case "specGroupRuleID":
                    return "SpecGroupRuleID";
                
                case "specID":
                    return "SpecID";
                
                case "specElementRuleID":
                    return "SpecElementRuleID";
                
                case "displayOrder":
                    return "DisplayOrder";
                
                case "columnID":
                    return "ColumnID";
                
                case "operator":
                    return "Operator";
                
                case "operand":
                    return "Operand";
                
                case "operatorBitwise":
                    return "OperatorBitwise";
                
                case "currentPage":
                    return "CurrentPage";
                
                case "pageSize":
                    return "PageSize";
                
                case "sortBy":
                    return "SortBy";
                
                // Unknown names throw an ArgumentException whose message comes from the shared
                // resources and whose parameter name is the unmatched string.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                
            }
        
        }
     
    }
}
