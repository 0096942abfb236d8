/*
 * Builds the GetControlLimitRuleByControlLimitRuleID stored-procedure command for one rule key,
 * and maps that single parameter name back to its property for error reporting.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetControlLimitRuleByControlLimitRuleIDSelectionFactory : ISelectionFactory<System.Int64>, IDbToBusinessEntityNameMapper
    {
        public GetControlLimitRuleByControlLimitRuleIDSelectionFactory()
        {

        }
        #region ISelectionFactory Members

        /// <summary>
        /// The key is the only input, sent as Int64; the command is returned unexecuted.
        /// </summary>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Int64 ControlLimitRuleID)
        {
            // Get the stored procedure command
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("GetControlLimitRuleByControlLimitRuleID");

            // Add the parameters
            db.AddInParameter(dbCommand, "ControlLimitRuleID", DbType.Int64, ControlLimitRuleID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive, on the capitalised name used when the
            // parameter was added.
            if (dbParameter == "ControlLimitRuleID")
            {
                return "ControlLimitRuleID";
            }
            else
            {
                // The Generic prefix is needed because only BusinessEntities is imported here. Any
                // other name throws, with the resource text as the message and the name as
                // ParamName.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
