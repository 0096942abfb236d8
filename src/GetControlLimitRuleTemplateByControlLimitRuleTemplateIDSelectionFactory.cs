namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;

    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Creates and populates the database command to retrieve
    /// a control limit rule template by its id from the underlying database.
    /// </summary>
    internal sealed class GetControlLimitRuleTemplateByControlLimitRuleTemplateIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates the command and populates the database parameters, if any,
        /// necessary to retrieve a control limit rule template from the underlying database.
        /// </summary>
        /// <param name="db">The <see cref="Database"/> instance.</param>
        /// <param name="ControlLimitRuleTemplateID">The id of the control limit rule template.</param>
        /// <returns>The populated <see cref="DbCommand"/> object.</returns>
        public DbCommand ConstructSelectCommand(Database db, long ControlLimitRuleTemplateID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetControlLimitRuleTemplateByControlLimitRuleTemplateID");
			// The single parameter name must match the procedure's and the mapper below.
			db.AddInParameter(cmd, "ControlLimitRuleTemplateID", DbType.Int64, ControlLimitRuleTemplateID);
            return cmd;
        }

        /// <summary>
        /// Map the database parameter name to the correct business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The corresponding <see cref="ControlLimitRuleTemplate"/> property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command has only one parameter, so it is the only name that maps; any other
            // throws.
            if (dbParameter == "ControlLimitRuleTemplateID")
            {
                return "ControlLimitRuleTemplateID";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
