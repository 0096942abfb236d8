/*
 * Carries the criteria for an EquationType search and builds the GetEquationTypeSearch stored
 * procedure command from them. A caller fills a GetEquationTypeSearchIdentity and hands it to
 * ConstructSelectCommand, which copies all six properties into input parameters without testing
 * for null. An unset criterion therefore reaches the procedure as NULL. The same class maps the
 * procedure's parameter names back to names for error reporting.
 */
using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A plain holder for search criteria. Every property can be null, and each is passed through
    /// unchanged.
    /// </summary>
    internal class GetEquationTypeSearchIdentity
    {
        /// <summary>
        /// The constructor only copies its arguments. Nothing is validated, so negative page
        /// numbers or sizes pass straight to the procedure.
        /// </summary>
        public GetEquationTypeSearchIdentity(Nullable<Boolean> active, Nullable<Int32> equationTypeID, String equationTypeName, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            this.Active = active;
            this.EquationTypeID = equationTypeID;
            this.EquationTypeName = equationTypeName;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public Nullable<Boolean> Active
        {
            get;
            set;
        }

        public Nullable<Int32> EquationTypeID
        {
            get;
            set;
        }

        public String EquationTypeName
        {
            get;
            set;
        }

        /// <summary>
        /// Paging values are not interpreted here. How currentPage and pageSize select rows is
        /// decided by the procedure.
        /// </summary>
        public Nullable<Int32> CurrentPage
        {
            get;
            set;
        }

        public Nullable<Int32> PageSize
        {
            get;
            set;
        }

        public String SortBy
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Registers an input command for selecting a GetEquationTypeSearch.
    /// </summary>
    internal sealed class GetEquationTypeSearchSelectionFactory
                 : ISelectionFactory<GetEquationTypeSearchIdentity>
                  ,IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetEquationTypeSearchIdentity> Members

        /// <summary>
        /// Creates the select command.
        /// </summary>
        /// <param name="db">The database on which the command will be executed.</param>
        /// <param name="domainObject">An instance of GetEquationTypeSearchIdentity which contains search criteria.</param>
        /// <returns>An input command to be passed to commands on the <see cref="EquationTypeRepository"/> class.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetEquationTypeSearchIdentity domainObject)
        {
            // Every call registers the same six parameters in the same order, regardless of which
            // criteria are set.
            DbCommand dbCommand = db.GetStoredProcCommand("GetEquationTypeSearch");

            // A null Nullable<bool> is boxed to null, and Enterprise Library stores DBNull for it.
            // Unlike the update factories, no separate no-value branch is needed.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "equationTypeID", DbType.Int32, domainObject.EquationTypeID);
            // A null EquationTypeName goes through the same path as the nullable values and is
            // sent as DBNull.
            db.AddInParameter(dbCommand, "equationTypeName", DbType.String, domainObject.EquationTypeName);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // SortBy is sent as given. Its accepted values are decided by the procedure.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database parameter to business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>A string that represents the business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "active" maps to a differently cased name ("Active"); the other five are
            // returned exactly as registered. For example, "pageSize" yields "pageSize".
            switch (dbParameter)
            {
                case "active": 
                    return "Active";
                case "equationTypeID": 
                    return "equationTypeID";
                case "equationTypeName": 
                    return "equationTypeName";
                case "currentPage": 
                    return "currentPage";
                case "pageSize": 
                    return "pageSize";
                case "sortBy": 
                    return "sortBy";
                default:
                    // Unlike the other mappers, this throw uses a resource string as the message
                    // and passes the unmatched name as the exception's parameter name.
                    // String.Format has no arguments here, so the resource text is used as it
                    // stands.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
