using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Each public method builds its own factory and passes it to HandleSqlException, so database
    /// errors are reported with that factory's parameter-to-property mapping.
    /// </summary>
    public sealed class SorbySchedulerRepository : Repository<SorbyScheduler>
    {
        public SorbySchedulerRepository(string databaseName) : base(databaseName) { }

        /// <summary>
        /// Gets all records. 
        /// </summary>
        /// <returns>The details of all records</returns>
        public List<SorbyScheduler> GetAllFromSorbyScheduler()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSorbySchedulerSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromSorbySchedulerFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return below never runs; it is there
                // only because the compiler cannot see that.
                HandleSqlException(ex, selectionFactory); // Rethrows
            }
            return new List<SorbyScheduler>(); // Keep the compiler happy
        }

        /// <summary>
        /// Gets the detail for a service.
        /// </summary>
        /// <param name="SorbySchedulerIDField">The primary key field</param>
        /// <returns>The details of the requested record, if exists</returns>
        public SorbyScheduler GetSorbySchedulerBySorbySchedulerID(int SorbySchedulerIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetSorbySchedulerBySorbySchedulerIDSelectionFactory();
            try
            {
                // The lookup is by primary key.
                return FindOne(selectionFactory, new GetSorbySchedulerBySorbySchedulerIDFactory(), SorbySchedulerIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory); // Rethrows
            }
            return new SorbyScheduler(); // Keep the compiler happy
        }

        /// <summary>
        /// Searches for Sorby Schedulers in the database.
        /// </summary>
        /// <param name="active">The active status of the Scheduler</param>
        /// <param name="flags">The flags for the Scheduler.</param>
        /// <param name="flagsOperator">The operator for the flags filter.</param>
        /// <param name="programName">The name of the Scheduler</param>
        /// <param name="programDescription">The description of the Scheduler</param>
        /// <param name="responseMessage">The response message for the Scheduler</param>
        /// <param name="currentPage">The current visible page For No Paging Search use NULL</param>
        /// <param name="pageSize">The page size For No Paging Search use NULL</param>
        /// <param name="sortBy">The lits of column names to be sorted by separated by comma , example "NoCompany asc, Name desc" For No Sorting use empty string ''</param>
        /// <returns>A list of sorby schedulers that fulfill the previously mentioned conditions</returns>
        public List<SorbyScheduler> GetSorbySchedulerSearch(bool? active, int? flags, int? flagsOperator, string programName, string programDescription, string responseMessage, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSorbySchedulerSearchIdentity> selectionFactory = new GetSorbySchedulerSearchSelectionFactory();
            try
            {
                // Null filter values are passed to the search as given; per the documentation
                // above, null currentPage and pageSize mean no paging.
                GetSorbySchedulerSearchIdentity sorbySchedulerSearchIdentity = new GetSorbySchedulerSearchIdentity(active, flags, flagsOperator, programName, programDescription, responseMessage, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetSorbySchedulerSearchFactory(), sorbySchedulerSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory); // Rethrows
            }
            return new List<SorbyScheduler>(); // Keep the compiler happy
        }
        
        /// <summary>
        /// Inserts a new record; the base Add is expected to set the generated key on the entity
        /// through the insert factory.
        /// </summary>
        public void Add(SorbyScheduler sorbyScheduler)
        {
            SorbySchedulerInsertFactory insertFactory = new SorbySchedulerInsertFactory();
            try
            {
                Add(insertFactory, sorbyScheduler);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory); // Rethrows
            }
        }

        /// <summary>
        /// Removes an existing record from the data source
        /// </summary>
        /// <param name="SorbySchedulerID">The primary key field</param>
        public void Remove(int SorbySchedulerID)
        {
            IDeleteFactory<int> deleteFactory = new SorbySchedulerDeleteFactory();
            try
            {
                Remove(deleteFactory, SorbySchedulerID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory); // Rethrows
            }
        }


        /// <summary>
        /// Updates an existing service record within the current registry
        /// </summary>
        /// <param name="sorbyScheduler">The Sorby Scheduler Business Entity</param>
        public void Save(SorbyScheduler sorbyScheduler)
        {
            SorbySchedulerUpdateFactory updateFactory = new SorbySchedulerUpdateFactory();
            try
            {
                Save(updateFactory, sorbyScheduler);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory); // Rethrows
            }
        }

        /// <summary>
        /// Turns a SqlException into a repository exception and always throws. Error number 50000
        /// is the number SQL Server gives RAISERROR messages that are raised as text.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // For error 50000 the state says what kind of error it is: 1 is a validation
                // failure on one field, 2 is a concurrency conflict. Any other state falls through
                // to the general failure.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message must look like "parameterName:message". With no
                        // colon, tokens[1] is out of range; extra colons cut the message off at
                        // the second one.
                        string[] tokens = ex.Errors[0].Message.Split(':');
                        // The parameter name must be a case the mapper knows, or the mapper throws
                        // ArgumentException instead of this exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every SqlException not handled above, and every one with a number other than 50000,
            // ends up here.
            throw new RepositoryFailureException(ex);
        }

    }
}
