using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// NOTE: identity type should be named such that it refers to the IBusinessEntity type this Identity
    /// pertains, or where the value is not unique, use some other domain name which best identifies
    /// the business rule implied by the value.
    /// </summary>
    internal sealed class ControlLimitRuleTemplateDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Builds the DeleteControlLimitRuleTemplate call. The ID is sent as Int64 to match the
        /// long identity, so the procedure parameter must be bigint.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, long ControlLimitRuleTemplateID) {
            DbCommand command = db.GetStoredProcCommand("DeleteControlLimitRuleTemplate");
            // This name must stay the same as the key in MapDbParameterToBusinessEntityProperty.
            db.AddInParameter(command, "ControlLimitRuleTemplateID", DbType.Int64, ControlLimitRuleTemplateID);
            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only "ControlLimitRuleTemplateID" is accepted, and it maps to itself. Any other name
        /// throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            switch (dbParameter) {
                case "ControlLimitRuleTemplateID":
                    return "ControlLimitRuleTemplateID";
                default:
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

}
