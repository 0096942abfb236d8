namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using Resources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;


    /// <summary>
    /// Constructs a database command for the GetAllFromSpecSampleCheckRule stored procedure.
    /// </summary>
    internal sealed class GetAllFromSpecSampleCheckRuleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a database command for the GetAllFromSpecSampleCheckRule stored procedure.
        /// </summary>
        /// <param name="db">Database instance.</param>
        /// <param name="nullableIdentity">Object that contains properties to be used in the stored procedure.</param>
        /// <returns>A database command with parameters.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity argument is not used.
            return db.GetStoredProcCommand("GetAllFromSpecSampleCheckRule");
        }


        /// <summary>
        /// Maps the name from a database parameter to the name of a property in the SpecSampleCheckRule class.
        /// </summary>
        /// <param name="dbParameter">Name of a database parameter.</param>
        /// <returns>Name of a property in the SpecSampleCheckRule class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Always throws. The command has no parameters, so no database parameter name can map
            // to a property, and a state-1 validation error from this procedure surfaces as
            // ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.InvalidParameterName), dbParameter);
        }
    }
}
