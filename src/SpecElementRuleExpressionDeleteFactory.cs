using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// Delete Object factory for SpecElementRuleExpression
    /// </summary>
    internal sealed class SpecElementRuleExpressionDeleteFactory :
        IDeleteFactory<int>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a remove DbCommand for domain object SpecElementRuleExpression
        /// </summary>
        /// <returns>A remove DbCommand for SpecElementRuleExpression</returns>	
        public DbCommand ConstructDeleteCommand(Database db, int SpecElementRuleExpressionID)
        {
            // Deletes by key only; no row version is sent, so any concurrency check has to happen
            // inside the procedure.
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteSpecElementRuleExpression");
            // This parameter name starts with an uppercase S, so the mapper below has to use the
            // same casing.
            db.AddInParameter(deleteCommand, "SpecElementRuleExpressionID", DbType.Int32, SpecElementRuleExpressionID);
            return deleteCommand;
        }

        /// <summary>
        /// Maps command parameter names to domain object property names
        /// </summary>
        /// <param name="dbParameter">Database command parameter name</param>
        /// <returns>Corresponding domain object name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the key parameter can be reported back as a validation error for a delete.
            switch(dbParameter)
            {
                case "SpecElementRuleExpressionID":
                    return "SpecElementRuleExpressionID";
                
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                
            }
        
        }
     
    }
}
