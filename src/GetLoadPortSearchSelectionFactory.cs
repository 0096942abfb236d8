/*
 * Builds the command for the GetLoadPortSearch stored procedure from a GetLoadPortSearchIdentity,
 * and maps the parameter names that appear in database validation errors.
 * LoadPortRepository.GetLoadPortSearch passes this factory to Find to get the command. On a
 * SqlException it passes the factory to HandleSqlException, which splits the first error message
 * at ':' and maps the first part through MapDbParameterToBusinessEntityProperty.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// A factory for constructing search selection commands.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    internal sealed class GetLoadPortSearchSelectionFactory : ISelectionFactory<GetLoadPortSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// Create the search selection command.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="domainObject">The business entity domain.</param>
        /// <returns>A database command object.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetLoadPortSearchIdentity domainObject)
        {
            var dbCommand = db.GetStoredProcCommand("GetLoadPortSearch");

            // All eight filter, paging and sorting values are added unconditionally. A nullable
            // without a value, such as an empty Active, is passed as a null object; it does not
            // take the no-value overload that the insert and update factories use.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);

            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);

            db.AddInParameter(dbCommand, "loadPortName", DbType.String, domainObject.LoadPortName);

            db.AddInParameter(dbCommand, "loadPortDescription", DbType.String, domainObject.LoadPortDescription);

            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);

            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            db.AddInParameter(dbCommand, "multiLocationIds", DbType.String, domainObject.MultiLocationIds);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMappper Members

        /// <summary>
        /// Maps the sql parameter name to the corresponding property on the business entity.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The property on the business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each known parameter name is returned unchanged; for example, an error message
            // "pageSize:..." yields "pageSize". The switch compares strings ordinally and is
            // case-sensitive.
            switch (dbParameter)
            {
                case "active":
                    return "active";
                case "locationID":
                    return "locationID";
                case "loadPortName":
                    return "loadPortName";
                case "loadPortDescription":
                    return "loadPortDescription";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    // Any other name, including multiLocationIds, throws ArgumentException with
                    // dbParameter as the parameter name. This exception replaces the
                    // RepositoryValidationException that HandleSqlException would otherwise have
                    // thrown.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
