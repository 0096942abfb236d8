/*
 * Builds the stored-procedure command that deletes one check rule by its key. It also maps that
 * key's parameter name back to the entity property for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Creates a command to delete a row in the database
    /// </summary>
    internal sealed class SpecTestItemCheckRuleDeleteFactory : IDeleteFactory<int>
    {
        /// <summary>
        /// The key goes in as an Int32 exactly as given; nothing here checks that such a row
        /// exists.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int SpecTestItemCheckRuleID)
        {
            // Get db command
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSpecTestItemCheckRule");
            // Add in-parameters
            db.AddInParameter(dbCommand, "SpecTestItemCheckRuleID", DbType.Int32, SpecTestItemCheckRuleID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive and this factory knows no other name, so any other name
            // throws ArgumentException.
            if (dbParameter == "SpecTestItemCheckRuleID")
            {
                return "SpecTestItemCheckRuleID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
