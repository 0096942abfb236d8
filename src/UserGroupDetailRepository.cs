namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Handles access to the <see cref="UserGroupDetail" /> object(s) in the database.
    /// </summary>
    public sealed class UserGroupDetailRepository : Repository<UserGroupDetail>
    {
		#region Public Constructor
        /// <summary> 
        /// Initializes a new instance of the UserGroupDetail Repository class.
        /// </summary>
        public UserGroupDetailRepository(string databaseName) : base(databaseName)
        {
        }
		#endregion

        #region GetAllFromUserGroupDetail Method
        /// <summary>
        /// Returns a collection of UserGroupDetail
        /// </summary>
        /// <returns>A List of <see cref="UserGroupDetail"/>.</returns>
        /// <exception cref="RepositoryFailureException">Throws when a System.Data.SqlClient.SqlException error occurs.</exception>
        public List<UserGroupDetail> GetAllFromUserGroupDetail()
        {
            // The factory is created outside the try block so that the catch can pass it to
            // HandleSqlException as the name mapper.
            var selectionFactory = new GetAllFromUserGroupDetailSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find<NullableIdentity>(selectionFactory, new GetAllFromUserGroupDetailFactory(), nullableIdentity);
            }
            catch (SqlException e)
            {
                // HandleSqlException always throws, so the return below runs only if that ever
                // changes.
                HandleSqlException(e, selectionFactory);
            }
            return new List<UserGroupDetail>();
        }
        #endregion

        #region GetUserGroupDetailByUserGroupDetailID Method
        /// <summary>
        /// Returns the UserGroupDetail for a given UserGroupDetailIDField
        /// </summary>
        /// <returns>A <see cref="UserGroupDetail"/>.</returns>
        /// <exception cref="RepositoryFailureException">Throws when a System.Data.SqlClient.SqlException error occurs.</exception>
        public UserGroupDetail GetUserGroupDetailByUserGroupDetailID(int UserGroupDetailIDField)
        {
            // The factory is created before the try block so that the catch can use it to map
            // error parameter names.
            var selectionFactory = new GetUserGroupDetailByUserGroupDetailIDSelectionFactory();
            try
            {
                // What FindOne returns when no row matches depends on the base Repository. This
                // method adds no check of its own.
                return this.FindOne<int>(selectionFactory, new GetUserGroupDetailByUserGroupDetailIDFactory(), UserGroupDetailIDField);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            // This line is reached only if HandleSqlException returns, which it never does,
            // because every path in it throws.
            return new UserGroupDetail();
        }
        #endregion

        #region GetUserGroupDetailSearch Method
        /// <summary>
        /// Returns a collection of UserGroupDetail based on GetUserGroupDetailSearch
        /// </summary>
        /// <returns>A List of <see cref="UserGroupDetail"/>.</returns>
        /// <exception cref="RepositoryFailureException">Throws when a System.Data.SqlClient.SqlException error occurs.</exception>
        public List<UserGroupDetail> GetUserGroupDetailSearch(int? userGroupID, string userName, int? flags, DateTime? lastUpdatedOn, DateTime? createdOn, int? currentPage, int? pageSize, string sortBy)
        {
            var selectionFactory = new GetUserGroupDetailSearchSelectionFactory();
            try
            {
                // The arguments are wrapped in one identity object because Find takes a single
                // selection value.
                GetUserGroupDetailSearchIdentity getUserGroupDetailSearchIdentity = new GetUserGroupDetailSearchIdentity(userGroupID, userName, flags, lastUpdatedOn, createdOn, currentPage, pageSize, sortBy);
                return this.Find<GetUserGroupDetailSearchIdentity>(selectionFactory, new GetUserGroupDetailSearchFactory(), getUserGroupDetailSearchIdentity);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            return new List<UserGroupDetail>();
        }
        #endregion

        #region Add Method
        /// <summary>
        /// Adds a UserGroupDetail to the database.
        /// </summary>
        /// <param name="userGroupDetail">The UserGroupDetail to use in the insert operation.</param>
        /// <exception cref="RepositoryFailureException">Throws when a System.Data.SqlClient.SqlException error occurs.</exception>
        public void Add(UserGroupDetail userGroupDetail)
        {
            var insertFactory = new UserGroupDetailInsertFactory();
            try
            {
                // This calls the base Repository's generic Add with the insert factory. That
                // factory's SetNewID writes the generated key onto userGroupDetail.
                this.Add(insertFactory, userGroupDetail);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, insertFactory);
            }
        }
        #endregion

        #region Remove Method
        /// <summary>
        /// Removes a UserGroupDetail from the database.
        /// </summary>
        /// <param name="UserGroupDetailID">The ID of the UserGroupDetail to use in the delete operation.</param>
        /// <exception cref="RepositoryFailureException">Throws when a System.Data.SqlClient.SqlException error occurs.</exception>
        public void Remove(int UserGroupDetailID)
        {
            var deleteFactory = new UserGroupDetailDeleteFactory();
            try
            {
                // Removing by key only. Whether a missing row raises an error depends on the
                // stored procedure.
                this.Remove<int>(deleteFactory, UserGroupDetailID);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, deleteFactory);
            }
        }
        #endregion

        #region Save Method
        /// <summary>
        /// Saves the specified UserGroupDetail to the database.
        /// </summary>
        /// <param name="userGroupDetail">The UserGroupDetail to use in the update operation.</param>
        /// <exception cref="RepositoryFailureException">Throws when a System.Data.SqlClient.SqlException error occurs.</exception>
        public void Save(UserGroupDetail userGroupDetail)
        {
            var updateFactory = new UserGroupDetailUpdateFactory();
            try
            {
                // This calls the base Repository's generic Save. A stale row can come back as
                // state 2 and become a ConcurrencyViolationException.
                this.Save(updateFactory, userGroupDetail);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, updateFactory);
            }
        }
        #endregion
        #region ProcessManyUserGroupDetailXML Method
        /// <summary>
        /// Returns a collection of UserGroupDetail based on ProcessManyUserGroupDetailXML
        /// </summary>
        /// <returns>A List of <see cref="UserGroupDetail"/>.</returns>
        /// <exception cref="RepositoryFailureException">Throws when a System.Data.SqlClient.SqlException error occurs.</exception>
        public List<UserGroupDetail> ProcessManyUserGroupDetailXML(string itemXML)
        {
            var selectionFactory = new ProcessManyUserGroupDetailXMLSelectionFactory();
            try
            {
                // The bulk procedure returns rows, so this uses Find rather than Add or Save.
                return this.Find<string>(selectionFactory, new ProcessManyUserGroupDetailXMLFactory(), itemXML);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }
            return new List<UserGroupDetail>();
        }
        #endregion

        #region HandleSqlException Method
        /// <summary>
        /// Analyzes the Exception to determine whether it was a business error or a technical error.
        /// </summary>
        /// <param name="ex">Full Sql Exception.</param>
        /// <param name="mapper">The mapper to use to map Db parameters to Business Entity Properties.</param>
        /// <exception cref="RepositoryValidationException">Throws when the db returns a business exception.</exception>
        /// <exception cref="ConcurrencyViolationException">Throws when the record has been updated before the query was executed.</exception>
        /// <exception cref="RepositoryFailureException">Throws when the error is not known.</exception>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the SQL Server error number for messages raised with a custom text. Only
            // those are treated as business or concurrency errors.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error state tells the two kinds apart: state 1 is a validation error and
                // state 2 is a concurrency conflict. Any other state falls through to the failure
                // exception.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: //Database error will be returned as a ':' delimited string.

                        // Only the first error is read, and it must have the form
                        // "parameter:message". For example, "userName:Required" becomes property
                        // UserName with the message "Required". A message with no ':' makes
                        // parts[1] throw IndexOutOfRangeException, and any text after a second ':'
                        // is dropped.
                        string[] parts = ex.Errors[0].Message.Split(':');
                        // An unknown parameter name makes the mapper throw ArgumentException,
                        // which replaces this validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Everything not handled above, including other error numbers and unknown states,
            // becomes a RepositoryFailureException that wraps the original error.
            throw new RepositoryFailureException(ex);
        }
		#endregion
    }
}
