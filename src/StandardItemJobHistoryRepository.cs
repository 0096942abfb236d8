namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Repository class for StandardItemJobHistory
    /// </summary>
    public sealed class StandardItemJobHistoryRepository : Repository<StandardItemJobHistory>
    {
        /// <summary>
        /// Stored alongside the base class, which also receives the same name.
        /// </summary>
        private string databaseName;

        /// <summary>
        /// Repository class constructor
        /// </summary>
        /// <param name="databaseName">database name</param>
        public StandardItemJobHistoryRepository(string databaseName): base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Get Standard Item Job History Items by standardItemId and jobId
        /// </summary>
        /// <param name="standardItemId">The standard Item id.</param>
        /// <param name="jobId">The job id.</param>
        /// <param name="currentPage">The num of page.</param>
        /// <param name="pageSize">The size of page.</param>
        /// <param name="sortBy">Sorting strings set by UI.</param>
        public List<StandardItemJobHistory> GetStandardItemJobHistorySearch(int? standardItemId, long? jobId, int? currentPage, int? pageSize, string sortBy)
        {
            // The factory is created before the try block so the catch can pass it to
            // HandleSqlException to map parameter names.
            ISelectionFactory<StandardItemJobHistoryIdentity> getStandardItemJobHistorySearchSelectionFactory = new GetStandardItemJobHistorySearchSelectionFactory();
            try
            {
                // Every filter and paging value may be null; nulls are passed on unchanged to the
                // stored procedure.
                StandardItemJobHistoryIdentity identity = new StandardItemJobHistoryIdentity(standardItemId, jobId, currentPage, pageSize, sortBy);
                // FindMultiple is used here, unlike the other queries, which call Find or FindOne.
                return this.FindMultiple(getStandardItemJobHistorySearchSelectionFactory, new GetAllFromStandardItemJobHistoryFactory(), identity);
            }
            catch (SqlException sqlException)
            {
                // HandleSqlException always throws, so control never leaves this catch normally.
                this.HandleSqlException(sqlException, getStandardItemJobHistorySearchSelectionFactory);
            }

            // The compiler requires a return value on every path; with the catch always throwing,
            // this empty list is not what callers get on a SQL error.
            return new List<StandardItemJobHistory>();
        }

        /// <summary>
        /// Retrieves all StandardItemJobHistory.
        /// </summary>
        /// <returns>A strongly typed IList of StandardItemJobHistory containing all StandardItemJobHistory.</returns>
        public List<StandardItemJobHistory> GetAllFromStandardItemJobHistory()
        {
            // The factory is created outside the try so the catch can use it as the parameter-name
            // mapper.
            ISelectionFactory<NullableIdentity> getAllFromStandardItemJobHistorySelectionFactory = new GetAllFromStandardItemJobHistorySelectionFactory();
            try
            {
                // This query takes no arguments; NullableIdentity only satisfies the selection
                // factory's type parameter.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return this.Find(getAllFromStandardItemJobHistorySelectionFactory, new GetAllFromStandardItemJobHistoryFactory(), nullableIdentity);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, getAllFromStandardItemJobHistorySelectionFactory);
            }

            // HandleSqlException always throws, so a SQL error never yields this empty list.
            return new List<StandardItemJobHistory>();
        }

        /// <summary>
        /// Retrieves a StandardItemJobHistory by StandardItemJobHistory id.
        /// </summary>
        /// <param name="standardItemJobHistoryIdField">id of StandardItemJobHistory.</param>
        /// <returns>StandardItemJobHistory corresponding to StandardItemJobHistory id.</returns>
        public StandardItemJobHistory GetStandardItemJobHistoryByStandardItemJobHistoryId(Int32 standardItemJobHistoryIdField)
        {
            // The factory is created outside the try so the catch can use it as the parameter-name
            // mapper.
            ISelectionFactory<Int32> getStandardItemJobHistoryByStandardItemJobHistoryIdSelectionFactory = new GetStandardItemJobHistoryByStandardItemJobHistoryIdSelectionFactory();
            try
            {
                return this.FindOne(getStandardItemJobHistoryByStandardItemJobHistoryIdSelectionFactory, new GetStandardItemJobHistoryByStandardItemJobHistoryIdFactory(), standardItemJobHistoryIdField);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, getStandardItemJobHistoryByStandardItemJobHistoryIdSelectionFactory);
            }

            // HandleSqlException always throws, so this blank entity is never the result of a SQL
            // error.
            return new StandardItemJobHistory();
        }

        /// <summary>
        /// Adds the specified standardItemJobHistory to the data base.
        /// </summary>
        /// <param name="standardItemJobHistory">StandardItemJobHistory to be added.</param>
        public void Add(StandardItemJobHistory standardItemJobHistory)
        {
            // The insert factory also maps database parameter names when a validation error is
            // raised.
            StandardItemJobHistoryInsertFactory standardItemJobHistoryInsertFactory = new StandardItemJobHistoryInsertFactory();
            try
            {
                this.Add(standardItemJobHistoryInsertFactory, standardItemJobHistory);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, standardItemJobHistoryInsertFactory);
            }
        }

        /// <summary>
        /// Removes the specified standardItemJobHistory from the database.
        /// </summary>
        /// <param name="standardItemJobHistoryId">StandardItemJobHistory to be deleted.</param>
        public void Remove(int standardItemJobHistoryId)
        {
            // The delete factory also maps parameter names for HandleSqlException.
            IDeleteFactory<int> standardItemJobHistoryDeleteFactory = new StandardItemJobHistoryDeleteFactory();
            try
            {
                this.Remove(standardItemJobHistoryDeleteFactory, standardItemJobHistoryId);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, standardItemJobHistoryDeleteFactory);
            }
        }

        /// <summary>
        /// Saves the specified standardItemJobHistory to the database.
        /// </summary>
        /// <param name="standardItemJobHistory">StandardItemJobHistory to be saved.</param>
        public void Save(StandardItemJobHistory standardItemJobHistory)
        {
            // The update factory also maps parameter names for HandleSqlException.
            StandardItemJobHistoryUpdateFactory standardItemJobHistoryUpdateFactory = new StandardItemJobHistoryUpdateFactory();
            try
            {
                this.Save(standardItemJobHistoryUpdateFactory, standardItemJobHistory);
            }
            catch (SqlException sqlException)
            {
                this.HandleSqlException(sqlException, standardItemJobHistoryUpdateFactory);
            }
        }

        /// <summary>
        /// Mapping the sql exception to users defined Exceptions
        /// </summary>
        /// <param name="ex">SqlException.</param>
        /// <param name="mapper">Database parameter holder.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the SQL Server error number for user-defined RAISERROR messages. State 1
            // means a validation failure, state 2 a concurrency conflict, and anything else is a
            // general failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message must look like "parameter:text", for example
                        // "jobId:required". That yields property "JobId" with the text "required".
                        // A parameter name unknown to the mapper throws ArgumentException instead.
                        string[] errorList = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorList[0]), errorList[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for any other error number or state, so this method never returns normally.
            throw new RepositoryFailureException(ex);
        }
    }
}
