/*
 * Exposes reads and writes of Status records by pairing each operation with its command factory
 * and, for reads, a row factory, then handing both to the inherited Find, FindOne, Add, Remove or
 * Save. Each operation method has the same shape: create the factory, call the base method inside
 * a try, and pass any SqlException to HandleSqlException with that same factory acting as the name
 * mapper. HandleSqlException turns the server error into a repository exception, or the mapper's
 * ArgumentException, and always throws.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This type supports the application and provides an object-oriented view of data. 
    /// </summary>
    /// <remarks>
    /// This class Defines the behavior and data of a Status object.
    /// </remarks>
    public sealed class StatusRepository : Repository<Status>
    {
        #region Private Members

        /// <summary>
        /// Holds the name given to the constructor, which is also passed to the base class.
        /// </summary>
        private string databaseName;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize the instance of 'StatusRepository' class.
        /// </summary>
        /// <param name="databaseName">Represents the database name.</param>
        public StatusRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region Find

        /// <summary>
        /// Get all the 'Status'.
        /// </summary>
        public List<Status> GetAllFromStatus()
        {
            var selectionFactory = new GetAllFromStatusSelectionFactory();
            try
            {
                // This query takes no filter, so an empty NullableIdentity fills the selection
                // parameter slot; GetAllFromStatusSelectionFactory ignores it when building the
                // command.
                var nid = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromStatusFactory(), nid);
            }
            catch (SqlException sqlException)
            {
                // That selection factory's mapper throws ArgumentException for every name. A
                // validation error raised by this query therefore surfaces as ArgumentException,
                // not RepositoryValidationException.
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<Status>();
        }

        /// <summary>
        /// Get the 'Status' based on 'LocationID'.
        /// </summary>
        public Status GetStatusByLocationID(int locationIDField)
        {
            var selectionFactory = new GetStatusByLocationIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetStatusByLocationIDFactory(), locationIDField);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new Status();
        }

        /// <summary>
        /// Get the 'Status' based on 'StatusID'.
        /// </summary>
        public Status GetStatusByStatusID(int statusIDField)
        {
            var selectionFactory = new GetStatusByStatusIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetStatusByStatusIDFactory(), statusIDField);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new Status();
        }



        /// <summary>
        /// Get the 'Status' based on 'StatusTypeID'.
        /// </summary>
        public List<Status> GetStatusByStatusTypeID(int statusTypeID, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetStatusByStatusTypeIDSelectionFactory();
            try
            {
                // This is the only query here that takes a transaction; it is handed straight
                // through to Find.
                return Find(selectionFactory, new GetStatusByStatusTypeIDFactory(), statusTypeID, dbTransaction);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, selectionFactory);
            }
            return new List<Status>();
        }

        #endregion

        #region Add

        /// <summary>
        /// Add a 'Status' instance into the repository.
        /// </summary>
        /// <param name="status">The Status instance to add into the repository.</param>
        public void Add(Status status)
        {
            var insertFactory = new StatusInsertFactory();
            try
            {
                // The insert factory is the mapper, so validation names from InsertStatus are
                // resolved through its switch.
                Add(insertFactory, status);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, insertFactory);
            }
        }
        #endregion

        #region Remove

        /// <summary>
        /// Remove 'Status'.
        /// </summary>
        public void Remove(int statusID)
        {
            IDeleteFactory<int> deleteFactory = new StatusDeleteFactory();
            try
            {
                Remove(deleteFactory, statusID);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, deleteFactory);
            }
        }
        #endregion

        #region Save

        /// <summary>
        /// Save 'Status'.
        /// </summary>
        public void Save(Status status)
        {
            var updateFactory = new StatusUpdateFactory();
            try
            {
                Save(updateFactory, status);
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, updateFactory);
            }
        }
        #endregion

        #region Handle Exception

        /// <summary>
        /// To handle the server side messages of SqlException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are decoded further. Any other error number goes straight to
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // The first error message is expected as name:text. For example,
                    // "statusName:Name is required" splits into "statusName", which maps to
                    // StatusName, and "Name is required". Any text after a second colon is
                    // dropped.
                    string[] errors = ex.Errors[0].Message.Split(':');
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]),
                                                            errors[1], ex);
                }
                if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for errors that were not raised by the user and for user-raised errors in
            // any other state, so every path out of this method ends in a throw.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
