/*
 * Builds the stored-procedure command that fetches one SpecElementRule by its ID. It also maps the
 * procedure's parameter name back to the entity property, which SpecElementRuleRepository uses
 * when turning a SQL validation error into a RepositoryValidationException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecElementRuleBySpecElementRuleIDSelectionFactory : ISelectionFactory<int>
    {
        #region Construct generated SelectionFactory

        public GetSpecElementRuleBySpecElementRuleIDSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, int SpecElementRuleID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSpecElementRuleBySpecElementRuleID");

            db.AddInParameter(dbCommand, "SpecElementRuleID", DbType.Int32, SpecElementRuleID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                // Matching is case-sensitive and uses the PascalCase name. A validation message
                // naming "specElementRuleID" would fall to the default branch and throw.
                case "SpecElementRuleID":
                    return "SpecElementRuleID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
