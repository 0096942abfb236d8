namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Globalization;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    /// <summary>
    /// Creates and populates the database command to retrieve
    /// all control limit rule templates from the underlying database.
    /// </summary>
    internal sealed class GetAllFromControlLimitRuleTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates the command and populates the database parameters, if any,
        /// necessary to retrieve all control limit rule templates from the underlying database.
        /// </summary>
        /// <param name="db">The <see cref="Database"/> instance.</param>
        /// <param name="nullableIdentity">A <see cref="NullableIdentity"/> object required to construct the database command.</param>
        /// <returns>The populated <see cref="DbCommand"/> object.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // No parameters are added because the procedure returns every row.
            return db.GetStoredProcCommand("GetAllFromControlLimitRuleTemplate");
        }

        /// <summary>
        /// Map the database parameter name to the correct business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The corresponding business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command has no parameters, so any name reported in an error is unknown and
            // always throws.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
