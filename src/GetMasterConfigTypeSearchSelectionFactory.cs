/*
 * Builds the GetMasterConfigTypeSearch stored-procedure command from a
 * GetMasterConfigTypeSearchIdentity and maps that procedure's parameter names back to property
 * names. A repository runs the command through ConstructSelectCommand. If SQL Server then raises a
 * validation error naming a parameter, MapDbParameterToBusinessEntityProperty reports the matching
 * property instead.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Represents the construction of SqlCommands that are used to select business entities.
    /// </summary>
    internal sealed class GetMasterConfigTypeSearchSelectionFactory : ISelectionFactory<GetMasterConfigTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// All seven inputs are added every time with an explicit DbType, whether or not a nullable
        /// field holds a value.
        /// </summary>
        public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetMasterConfigTypeSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetMasterConfigTypeSearch");
            db.AddInParameter(dbCommand, "masterConfigTypeID", DbType.Int32, domainObject.MasterConfigTypeID);
            db.AddInParameter(dbCommand, "name", DbType.String, domainObject.Name);
            db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // The sort text goes to the procedure unchanged as a string parameter, and so does
            // each other value.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper

        /// <summary>
        /// Maps database parameters to business entity properties.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>The business entity property.</returns>
        /// <exception cref="ArgumentException">Thrown when the parameter is not known.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keys must match the parameter names added above exactly, including the lower-case
            // first letter. A string switch is case-sensitive, so "MasterConfigTypeID" would fall
            // through to default.
            switch (dbParameter)
            {
                case "masterConfigTypeID":
                    return "MasterConfigTypeID";
                case "name":
                    return "Name";
                case "description":
                    return "Description";
                case "active":
                    return "Active";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any unknown name, and a null name, reaches default and raises
                    // ArgumentException with the name as its parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
