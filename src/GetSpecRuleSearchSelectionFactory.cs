namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using Resources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

    /// <summary>
    /// Constructs a database command for the GetSpecRuleSearch stored procedure.
    /// </summary>
    internal sealed class GetSpecRuleSearchSelectionFactory : ISelectionFactory<GetSpecRuleSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a database command for the GetSpecRuleSearch stored procedure.
        /// </summary>
        /// <param name="db">Database instance.</param>
        /// <param name="identity">Object that contains properties to be used in the stored procedure.</param>
        /// <returns>A database command with parameters.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetSpecRuleSearchIdentity identity)
        {
            // Builds the GetSpecRuleSearch command. All eleven parameters are always added, even
            // when their values are null, so the procedure always receives the same parameter
            // list.
            DbCommand dbCommand;

            dbCommand = db.GetStoredProcCommand("GetSpecRuleSearch");
            // Values are passed straight from the identity with no HasValue check, unlike the
            // insert and update factories.
            db.AddInParameter(dbCommand, "specRuleID", DbType.Int32, identity.SpecRuleID);
            db.AddInParameter(dbCommand, "specID", DbType.Int32, identity.SpecID);
            db.AddInParameter(dbCommand, "displayOrder", DbType.Int32, identity.DisplayOrder);
            db.AddInParameter(dbCommand, "occurance", DbType.Int32, identity.Occurance);
            db.AddInParameter(dbCommand, "fieldName", DbType.String, identity.FieldName);
            db.AddInParameter(dbCommand, "operator", DbType.String, identity.Operator);
            db.AddInParameter(dbCommand, "operand", DbType.String, identity.Operand);
            db.AddInParameter(dbCommand, "condition", DbType.String, identity.Condition);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, identity.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, identity.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, identity.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Maps the name from a database parameter to the name of a property in the SpecRule class.
        /// </summary>
        /// <param name="dbParameter">Name of a database parameter.</param>
        /// <returns>Name of a property in the SpecRule class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each procedure parameter name to a SpecRule property name. This is how a
            // validation error raised by the procedure is reported against the property the caller
            // knows.
            switch (dbParameter)
            {
                case "specRuleID":
                    return "SpecRuleID";
                case "specID":
                    return "SpecID";
                case "displayOrder":
                    return "DisplayOrder";
                case "occurance":
                    return "Occurance";
                case "fieldName":
                    return "FieldName";
                case "operator":
                    return "Operator";
                case "operand":
                    return "Operand";
                case "condition":
                    return "Condition";
                // currentPage, pageSize and sortBy map to names that SpecRule itself may not have.
                // They exist only as search options.
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // A name not listed here throws ArgumentException. Any parameter added to the
                // command must also be added to this switch.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.InvalidParameterName), dbParameter);
            }
        }
    }
}
