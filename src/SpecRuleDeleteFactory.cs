namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using Resources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

    /// <summary>
    /// Constructs a database command for the DeleteSpecRule stored procedure.
    /// </summary>
    internal sealed class SpecRuleDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a database command for the DeleteSpecRule stored procedure.
        /// </summary>
        /// <param name="db">Database instance.</param>
        /// <param name="SpecRuleID">Primary key for the SpecRule table</param>
        /// <returns>A database command with parameters.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int SpecRuleID)
        {
            // Builds the DeleteSpecRule command, which identifies the row by its primary key only.
            DbCommand dbCommand;

            dbCommand = db.GetStoredProcCommand("DeleteSpecRule");
            // The parameter is named "SpecRuleID" with this exact casing, and the mapper below
            // matches on that same spelling.
            db.AddInParameter(dbCommand, "SpecRuleID", DbType.Int32, SpecRuleID);
            return dbCommand;
        }

        /// <summary>
        /// Maps the name from a database parameter to the name of a property in the SpecRule class.
        /// </summary>
        /// <param name="dbParameter">Name of a database parameter.</param>
        /// <returns>Name of a property in the SpecRule class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "SpecRuleID" maps. A validation error naming any other parameter ends in
            // ArgumentException instead of RepositoryValidationException.
            switch (dbParameter)
            {
                case "SpecRuleID":
                    return "SpecRuleID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.InvalidParameterName), dbParameter);
            }
        }
    }
}
