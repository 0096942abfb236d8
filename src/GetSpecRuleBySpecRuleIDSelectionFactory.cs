/*
 * Prepares the GetSpecRuleBySpecRuleID stored-procedure call for a single key and maps its one
 * parameter name back to a property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetSpecRuleBySpecRuleIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// The key is added as an Int32 input named SpecRuleID. Because it is a non-nullable int,
        /// zero or a negative value is sent as is.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int SpecRuleID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSpecRuleBySpecRuleID");

            db.AddInParameter(dbCommand, "SpecRuleID", DbType.Int32, SpecRuleID);

            return dbCommand;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The == comparison is ordinal and case-sensitive, so "specRuleID" throws.
            if (dbParameter == "SpecRuleID")
            {
                return "SpecRuleID";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
