using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for domain object SpecElementRuleExpression
    /// </summary>
    internal sealed class ProcessManySpecElementRuleExpressionXMLSelectionFactory:
        ISelectionFactory<string>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a select DbCommand for domain object SpecElementRuleExpression
        /// </summary>
        /// <returns>A select DbCommand for SpecElementRuleExpression</returns>	
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch travels as one XML string parameter. Its layout is defined by the
            // stored procedure.
            DbCommand selectCommand = db.GetStoredProcCommand("ProcessManySpecElementRuleExpressionXML");
            // DbType.String sends the XML as Unicode text, so it is never parsed on the client
            // side.
            db.AddInParameter(selectCommand, "XML", DbType.String, itemXML);
            return selectCommand;
        }
        
        /// <summary>
        /// Maps command parameter names to domain object property names
        /// </summary>
        /// <param name="dbParameter">Database command parameter name</param>
        /// <returns>Corresponding domain object name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The only parameter is XML, so a validation error can only map to that name.
            switch(dbParameter)
            {
                case "XML":
                    return "XML";
                
                default:
                    // Unlike the other mappers, this one throws with the raw parameter name as its
                    // message instead of the shared resource text.
                    throw new ArgumentException(dbParameter);
                
            }
        
        }
     
    }
}
