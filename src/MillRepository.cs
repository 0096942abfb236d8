/*
 * Exposes reads, inserts, deletes and updates for Mill records. Each operation pairs a command
 * factory with, for reads, a row factory, and passes them to the Repository<Mill> methods Find,
 * FindOne, Add, Remove and Save. Every public method catches SqlException and hands it to
 * HandleSqlException, which always throws. That method turns user-raised errors into validation or
 * concurrency exceptions and every other SQL error into RepositoryFailureException. The command
 * factory also serves as the name mapper, so a validation error is translated by the same factory
 * that built the failing command.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.MillRepositoryArtifacts;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Data access methods for Mill objects.
    /// </summary>
    public sealed class MillRepository : Repository<Mill>
    {
        #region Contructors

        public MillRepository(string databaseName)
            : base(databaseName)
        {

        }

        #endregion

        #region Public Methods

        public List<Mill> GetAllFromMill()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromMillSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // Fetches all mills. The empty NullableIdentity only fills the selection factory's
                // argument, and the rows are built by GetAllFromMillFactory.
                return Find(selectionFactory, new GetAllFromMillFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // No path reaches this in practice: the try block returns, and HandleSqlException
            // always throws. C# still requires a return value after the catch.
            return new List<Mill>();
        }

        public Mill GetMillByMillID(int millIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetMillByMillIDSelectionFactory();
            try
            {
                // Looks up a single mill by ID through FindOne, building the row with the same
                // GetAllFromMillFactory that the list queries use.
                return FindOne(selectionFactory, new GetAllFromMillFactory(), millIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Mill();
        }

        public List<Mill> GetMillByJobID(long jobIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetMillByJobIDSelectionFactory();
            try
            {
                // Uses a different row factory, GetMillByJobIDFactory, from the other Mill queries
                // in this class.
                return Find(selectionFactory, new GetMillByJobIDFactory(), jobIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Mill>();
        }

        public void Add(Mill mill)
        {
            MillInsertFactory factory = new MillInsertFactory();
            try
            {
                // Calls the base Add with the insert factory. The factory is kept in a local so
                // the catch can reuse it as the name mapper.
                Add(factory, mill);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
                return;
            }
        }

        public void Remove(int millID)
        {
            IDeleteFactory<int> factory = new MillDeleteFactory();
            try
            {
                // The delete factory's mapper knows only millID, so a validation error about any
                // other name surfaces as ArgumentException.
                Remove(factory, millID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
                return;
            }
        }

        public void Save(Mill mill)
        {
            MillUpdateFactory factory = new MillUpdateFactory();
            try
            {
                // The update factory's mapper covers every parameter of UpdateMill, including
                // millID.
                Save(factory, mill);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
                return;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Always throws and never returns normally. For example, a user-raised error whose State
        /// is the validation code and whose message is "millName:Name is required", handled with
        /// MillInsertFactory, becomes a RepositoryValidationException for MillName with the text
        /// "Name is required".
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors whose Number equals SqlUserRaisedError get special handling, and
            // ex.State then picks which kind.
            if (SQLServer.ErrorCodes.SqlUserRaisedError == ex.Number)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error's message is read, split at every colon. With
                        // "a:b:c", err[0] is "a" and err[1] is "b", so text after a second colon
                        // is dropped.
                        string[] err = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(err[0]), err[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached by any other error number, and by a user-raised error whose State matches
            // neither case above.
            throw new RepositoryFailureException(ex);
        }

        #endregion

        #region MillSearch

        /// <summary>
        /// Wraps the six arguments in a GetMillSearchIdentity and runs
        /// GetMillSearchSelectionFactory. Rows are mapped with GetAllFromMillFactory, like the
        /// other Mill list queries.
        /// </summary>
        public List<Mill> GetMillSearch(
         int? locationID
            , int? millID
            , int? millsID
, int? currentPage
, int? pageSize
, string sortBy
        )
        {
            ISelectionFactory<GetMillSearchIdentity> selectionFactory = new GetMillSearchSelectionFactory();
            try
            {
                GetMillSearchIdentity identity = new GetMillSearchIdentity(locationID
            , millID
            , millsID
, currentPage
, pageSize
, sortBy
);
                return Find(selectionFactory, new GetAllFromMillFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Mill>();
        }
        #endregion

    }

    #region MillSearchInternalClass
    /// <summary>
    /// Carries the GetMillSearch arguments from MillRepository to GetMillSearchSelectionFactory.
    /// Every member is nullable, so any filter can be null.
    /// </summary>
    class GetMillSearchIdentity
    {
        public GetMillSearchIdentity(int? locationID
            , int? millID
            , int? millsID
, int? currentPage
, int? pageSize
, string sortBy
            )
        {
            this.LocationID = locationID;
            this.MillID = millID;
            this.MillsID = millsID;

            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #region Dictionary
        public int? LocationID { get; set; }
        public int? MillID { get; set; }
        public int? MillsID { get; set; }

        #endregion
        #region Pagination

        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }

        #endregion
    }

    #endregion
}
