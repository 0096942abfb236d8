using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The JobLocation repository.
    /// </summary>
    public sealed class JobLocationRepository : Repository<JobLocation>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JobLocationRepository"/> class.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        public JobLocationRepository(string databaseName) : 
            base(databaseName)
        {
        }

        /// <summary>
        /// Get all job locations.
        /// </summary>
        /// <returns>The job location list.</returns>
        public List<JobLocation> GetAllFromJobLocation()
        {
            // The factory is created outside the try so the catch block can pass it to
            // HandleSqlException as the name mapper for validation errors.
            var selectionFactory =
                new GetAllFromJobLocationSelectionFactory();
            try
            {
                var identity = new NullableIdentity();
                // NullableIdentity carries no criteria; the selection factory is expected to build
                // a parameterless call that returns every row.
                return Find<NullableIdentity>(
                    selectionFactory,
                    new GetAllFromJobLocationFactory(),
                    identity);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, selectionFactory);
            }

            // Reached only if HandleSqlException returns, which it never does because every path
            // throws; the empty list just satisfies the compiler.
            return new List<JobLocation>();
        }

        /// <summary>
        /// Get job location information by its job location ID.
        /// </summary>
        /// <param name="jobLocationIDField">The job location ID.</param>
        /// <returns>The job location.</returns>
        public JobLocation GetJobLocationByJobLocationID(int jobLocationIDField)
        {
            var selectionFactory =
                new GetJobLocationByJobLocationIDSelectionFactory();
            try
            {
                // FindOne takes the bare ID as its identity, so no identity wrapper is built for a
                // single-key lookup.
                return FindOne<int>(
                    selectionFactory,
                    new GetJobLocationByJobLocationIDFactory(),
                    jobLocationIDField);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, selectionFactory);
            }

            // Unreachable in practice since HandleSqlException always throws; the default entity
            // exists only so every code path returns a value.
            return new JobLocation();
        }

        /// <summary>
        /// Search job locations by some criteria.
        /// </summary>
        /// <param name="jobLocationID">The job location id.</param>
        /// <param name="jobID">The job id.</param>
        /// <param name="locationID">The location id.</param>
        /// <param name="type">The type.</param>
        /// <param name="productionListPriority">The production list priority.</param>
        /// <param name="productionListCTAT">The production list ctat.</param>
        /// <param name="productionListEFD">The production list efd.</param>
        /// <param name="dispatchedOn">The dispatched on.</param>
        /// <param name="dispatchedBy">The dispatched by.</param>
        /// <param name="receivedOn">The received on.</param>
        /// <param name="receivedBy">The received by.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">The page size.</param>
        /// <param name="sortBy">The sort by.</param>
        /// <returns>The job location list.</returns>
        public List<JobLocation> GetJobLocationSearch(
            int? jobLocationID,
            long? jobID,
            int? locationID,
            string type,
            int? productionListPriority,
            int? productionListCTAT,
            int? productionListEFD,
            DateTime? dispatchedOn,
            string dispatchedBy,
            DateTime? receivedOn,
            string receivedBy,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            var selectionFactory =
                new GetJobLocationSearchSelectionFactory();
            try
            {
                // All criteria are passed through unchanged, nulls included; the stored procedure
                // decides what a null filter, page or sort means.
                var identity = new GetJobLocationSearchIdentity(
                    jobLocationID,
                    jobID,
                    locationID,
                    type,
                    productionListPriority,
                    productionListCTAT,
                    productionListEFD,
                    dispatchedOn,
                    dispatchedBy,
                    receivedOn,
                    receivedBy,
                    currentPage,
                    pageSize,
                    sortBy);
                // Paging and sorting happen in the database, so the list holds at most one page as
                // the procedure defines it.
                return Find(
                    selectionFactory,
                    new GetJobLocationSearchFactory(),
                    identity);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, selectionFactory);
            }

            return new List<JobLocation>();
        }

        /// <summary>
        /// Add the specified job location.
        /// </summary>
        /// <param name="jobLocation">The job location.</param>
        /// <param name="dbTransaction">The transaction in which to perform the operation.</param>
        public void Add(JobLocation jobLocation, DbTransaction dbTransaction = null)
        {
            var insertionFactory =
                new JobLocationInsertFactory();
            try
            {
                // A null transaction lets the base Add run the insert on its own; pass one to
                // enlist the insert in a wider unit of work.
                Add(insertionFactory, jobLocation, dbTransaction);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, insertionFactory);
            }
        }

        /// <summary>
        /// Remove the specified job location.
        /// </summary>
        /// <param name="jobLocationID">The job location id.</param>
        public void Remove(int jobLocationID)
        {
            // Declared as the interface so the Remove overload with IDeleteFactory<int> is chosen
            // instead of this method recursing on itself.
            IDeleteFactory<int> deletionFactory =
                new JobLocationDeleteFactory();
            try
            {
                Remove(deletionFactory, jobLocationID);
            }
            catch (SqlException sqlException)
            {
                // The cast is needed because the variable is typed as IDeleteFactory<int>; the
                // concrete factory also implements the mapper.
                this.HandleSqlException(sqlException, deletionFactory);
            }
        }

        /// <summary>
        /// Save the specified job location.
        /// </summary>
        /// <param name="jobLocation">The job location.</param>
        public void Save(JobLocation jobLocation)
        {
            var updateFactory = new JobLocationUpdateFactory();
            try
            {
                // Save is always run without a transaction, unlike Add, which accepts one.
                Save(updateFactory, jobLocation, null);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, updateFactory);
            }
        }

        /// <summary>
        /// Handle an sql exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="mapper">The mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the number SQL Server gives errors raised with a message text rather than a
            // message ID; the State value then picks the kind of failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // State 1 messages must have the form "parameterName:message". A message
                        // with no colon leaves messageParts one element long, so messageParts[1]
                        // throws IndexOutOfRangeException rather than a repository exception.
                        string[] messageParts = ex.Errors[0].Message.Split(
                            new char[]
                                {
                                    ':'
                                });
                        // The parameter name is mapped to the entity property name; a name the
                        // mapper does not know throws ArgumentException from the mapper instead.
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(
                                messageParts[0]), 
                            messageParts[1], 
                            ex);
                    // State 2 marks a concurrency violation and keeps the server message
                    // unchanged.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Any other error number or state, including 50000 with an unlisted state, becomes a
            // general repository failure wrapping the original exception.
            throw new RepositoryFailureException(ex);
        }
    }
}
