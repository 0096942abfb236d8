using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// "This class contains methods to perform CRUD operations on 
    /// WidgetFilterUser objects"
    /// </summary>
    public sealed class WidgetFilterUserRepository : Repository<WidgetFilterUser>
    {
        /// <summary>
        /// Kept from the constructor; the shown methods never read it, as the base class receives
        /// the same name.
        /// </summary>
        string databaseName;
        /// <summary>
        /// "Initializes a new instance of the WidgetFilterUserRepository class 
        /// with 
        /// the specified database name"
        /// </summary>
        ///<param name="databaseName">"The database name"</param>
        public WidgetFilterUserRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Returns all records from WidgetFilterUser table.
        /// </summary>
        /// <returns>A list of WidgetFilterUser objects.</returns>
        public List<WidgetFilterUser> GetAllFromWidgetFilterUser()
        {
            // The selection factory is created outside the try so the catch can hand it to
            // HandleSqlException as the parameter-name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWidgetFilterUserSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find(selectionFactory,
                    new GetAllFromWidgetFilterUserFactory(),
                    nullableIdentity);
            }
            catch (SqlException Ex)
            {
                // HandleSqlException always throws, so the return below is reached only if the
                // compiler's flow analysis requires it, never at run time.
                HandleSqlException(Ex, selectionFactory);
            }
            // Never returned in practice; a SqlException always ends in one of the repository
            // exceptions.
            return new List<WidgetFilterUser>();
        }

        /// <summary>
        /// Returns WidgetFilterUser for a specified WidgetFilterUserID.
        /// </summary>
        /// <param name="WidgetFilterUserIDField">WidgetFilterUserID as long.</param>
        /// <returns>A WidgetFilterUser object.</returns>
        public WidgetFilterUser GetWidgetFilterUserByWidgetFilterUserID(Int64 WidgetFilterUserIDField)
        {
            // Created before the try so the catch can use it to translate a database parameter
            // name into a property name.
            ISelectionFactory<Int64> selectionFactory = new GetWidgetFilterUserByWidgetFilterUserIDSelectionFactory();
            try
            {
                // What FindOne returns when no row matches is decided by the base class, not here.
                return this.FindOne(selectionFactory,
                    new GetWidgetFilterUserByWidgetFilterUserIDFactory(),
                    WidgetFilterUserIDField);
            }
            catch (SqlException Ex)
            {
                // Always throws; the empty entity below only satisfies the compiler.
                HandleSqlException(Ex, selectionFactory);
            }
            return new WidgetFilterUser();
        }

        /// <summary>
        /// Returns WidgetFilterUser for a specified WidgetFilterUserIDs.
        /// </summary>
        /// <param name="WidgetFilterUserIDsField">WidgetFilterUserIDs as List of long.</param>
        /// <returns>A List of WidgetFilterUser object.</returns>
        public List<WidgetFilterUser> GetWidgetFilterUserByWidgetFilterUserIDs(List<Int64> WidgetFilterUserIDsField)
        {
            // The list of ids is passed whole to the selection factory, which builds the command
            // from it.
            ISelectionFactory<List<long>> selectionFactory = new GetWidgetFilterUserByWidgetFilterUserIDsSelectionFactory();
            try
            {
                return this.Find(selectionFactory,
                    new GetWidgetFilterUserByWidgetFilterUserIDsFactory(),
                    WidgetFilterUserIDsField);
            }
            catch (SqlException Ex)
            {
                HandleSqlException(Ex, selectionFactory);
            }
            return new List<WidgetFilterUser>();
        }

        /// <summary>
        /// Returns WidgetFilterUser for a specified WidgetFilterUser search criteria.
        /// </summary>
        /// <param name="widgetFilterUserID">WidgetFilterUserID as Int64.</param>
        /// <param name="widgetQueryFilterID">WidgetQueryFilterID as Int32.</param>
        /// <param name="dashboardWidgetUserID">DashboardWidgetUserID as Int64.</param>
        /// <param name="filterValues">FilterValues as String.</param>
        /// <param name="active">Active as Boolean.</param>
        /// <param name="createdBy">CreatedBy as String.</param>
        /// <param name="createdOn">CreatedOn as DateTime.</param>
        /// <param name="lastUpdatedBy">LastUpdatedBy as String.</param>
        /// <param name="lastUpdatedOn">LastUpdatedOn as DateTime.</param>
        /// <param name="currentPage">CurrentPage as Int32.</param>
        /// <param name="pageSize">PageSize as Int32.</param>
        /// <param name="sortBy">SortBy as String.</param>
        /// <returns>A List of WidgetFilterUser object.</returns>
        public List<WidgetFilterUser> GetWidgetFilterUserSearch(Int64? widgetFilterUserID,Int32? widgetQueryFilterID,Int64? dashboardWidgetUserID,String filterValues,Boolean? active,String createdBy,DateTime? createdOn,String lastUpdatedBy,DateTime? lastUpdatedOn, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ISelectionFactory<GetWidgetFilterUserSearchIdentity> selectionFactory = new GetWidgetFilterUserSearchSelectionFactory();
            try
            {
                // Every argument is passed as given, including nulls; how a null filter, page or
                // sort is treated is left to the stored procedure.
                GetWidgetFilterUserSearchIdentity getWidgetFilterUserSearchIdentity = new GetWidgetFilterUserSearchIdentity(widgetFilterUserID, widgetQueryFilterID, dashboardWidgetUserID, filterValues, active, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn,currentPage, pageSize, sortBy);
                return this.Find(selectionFactory,
                    new GetWidgetFilterUserSearchFactory(),
                    getWidgetFilterUserSearchIdentity);
            }
            catch (SqlException Ex)
            {
                HandleSqlException(Ex, selectionFactory);
            }
            return new List<WidgetFilterUser>();
        }

        /// <summary>
        /// Adds a record to the WidgetFilterUser table using
        /// the specified WidgetFilterUser object.
        /// </summary>
        /// <param name="widgetFilterUser">WidgetFilterUser object to insert.</param>
        public void Add(WidgetFilterUser widgetFilterUser)
        {
            // Held outside the try because the insert factory also maps database parameter names
            // for validation errors.
            WidgetFilterUserInsertFactory widgetFilterUserInsertFactory = new WidgetFilterUserInsertFactory();
            try
            {
                this.Add(widgetFilterUserInsertFactory, widgetFilterUser);
            }
            catch (SqlException Ex)
            {
                HandleSqlException(Ex, widgetFilterUserInsertFactory);
            }
        }

        /// <summary>
        /// Removes the existing WidgetFilterUser record based on the
        /// specified WidgetFilterUserID.
        /// </summary>
        /// <param name="WidgetFilterUserID">Identifier for the WidgetFilterUser 
        /// to delete</param>
        public void Remove(Int64 WidgetFilterUserID)
        {
            // Created before the try so the same object serves as the name mapper when the delete
            // fails.
            IDeleteFactory<Int64> deleteFactory = new WidgetFilterUserDeleteFactory();
            try
            {
                this.Remove(deleteFactory, WidgetFilterUserID);
            }
            catch (SqlException Ex)
            {
                HandleSqlException(Ex, deleteFactory);
            }
        }

        /// <summary>
        /// Updates the WidgetFilterUser with the specified WidgetFilterUser object.
        /// </summary>
        /// <param name="widgetFilterUser">WidgetFilterUser object to update.</param>
        public void Save(WidgetFilterUser widgetFilterUser)
        {
            // The update factory doubles as the mapper that turns a failing parameter name into a
            // WidgetFilterUser property name.
            WidgetFilterUserUpdateFactory widgetFilterUserUpdateFactory = new WidgetFilterUserUpdateFactory();
            try
            {
                this.Save(widgetFilterUserUpdateFactory, widgetFilterUser);
            }
            catch (SqlException Ex)
            {
                HandleSqlException(Ex, widgetFilterUserUpdateFactory);
            }
        }

        /// <summary>
        /// Turns a SqlException into a repository exception; it never returns normally, so every
        /// caller's code after the catch is unreachable.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives to a RAISERROR or THROW with a message
            // text, so only errors raised by the procedures themselves get special handling.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 carries a validation message shaped "parameterName:message"; with no
                    // colon, param[1] throws IndexOutOfRangeException instead.
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error in the collection is read, and only its first two
                        // colon-separated parts; for "filterValues:Too long:x" the text becomes
                        // "Too long".
                        string[] param = ex.Errors[0].Message.Split(':');
                        // A parameter name the mapper does not know makes it throw
                        // ArgumentException in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(param[0]), param[1], ex);
                    // State 2 reports that the row changed since it was read.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Any other number or state, including 50000 with state 3 or higher, becomes a general
            // repository failure.
            throw new RepositoryFailureException(ex);
        }
    }
}
