/*
 * Builds the DeleteSpecElementRule stored-procedure command for one SpecElementRule ID. It also
 * maps the procedure's parameter name back to the entity property when
 * SpecElementRuleRepository.Remove turns a SQL validation error into a
 * RepositoryValidationException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SpecElementRuleDeleteFactory : IDeleteFactory<int>
    {
        #region Construct generated DeleteFactory

        public SpecElementRuleDeleteFactory() { }

        public DbCommand ConstructDeleteCommand(Database db, int SpecElementRuleID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSpecElementRule");

            // Only the ID is sent. Zero, or an ID with no matching row, is passed through
            // unchanged and left to the procedure.
            db.AddInParameter(dbCommand, "SpecElementRuleID", DbType.Int32, SpecElementRuleID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "SpecElementRuleID":
                    return "SpecElementRuleID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
