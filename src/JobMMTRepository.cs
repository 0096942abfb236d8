using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Public sealed class JobMMTRepository.
    /// </summary>
    public sealed class JobMMTRepository
        : Repository<JobMMT>
    {
        /// <summary>
        /// Constructor of Class JobMMTRepository.
        /// </summary>
        /// <param name="databaseName"></param>
        public JobMMTRepository(string databaseName) : base(databaseName) { }


        /// <summary>
        /// Method GetAllFromJobMMT.
        /// Finds all JobMMT objects from the data source.
        /// Returns the JobMMT entity list, containing the fetched list object.
        /// </summary>
        public List<JobMMT> GetAllFromJobMMT()
        {            
            // The factory is created outside the try block so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> factory = 
                new GetAllFromJobMMTSelectionFactory();

            try
            {
                NullableIdentity nullableId = new NullableIdentity();
                // NullableIdentity takes no arguments and only fills the generic selection slot.
                // The stored procedure itself has no filter.
                return Find(factory, new GetAllFromJobMMTFactory(), nullableId);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the fallback return below is never reached
                // after a SqlException. It only satisfies the compiler.
                HandleSqlException(ex, factory);
            }

            return new List<JobMMT>();            
        }

        /// <summary>
        /// Public method GetJobMMTByJobID.
        /// Finds a business entity object JobMMT by primary key from the data source.
        /// Returns the JobMMT entity, containing the fetched object.
        /// </summary>
        /// <param name="JobIDField"></param>
        public JobMMT GetJobMMTByJobID(long JobIDField)
        {
            ISelectionFactory<long> factory = 
                new GetJobMMTByJobIDSelectionFactory();

            try
            {
                // When nothing is found the result depends on the base FindOne. The new JobMMT
                // below is returned only in the unreachable path after the catch.
                return FindOne(factory, new GetJobMMTByJobIDFactory(), JobIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new JobMMT();          
        }


        /// <summary>
        /// Public method GetManyJobMMTByJobID.
        /// Finds the JobMMT objects for the given job ids from the data source.
        /// Returns the JobMMT entity list, containing the fetched objects.
        /// </summary>
        /// <param name="jobIDs"></param>
        public List<JobMMT> GetManyJobMMTByJobID(string jobIDs)
        {
            // jobIDs is a single string that is passed through unchanged. Any splitting or parsing
            // of it happens in the stored procedure.
            ISelectionFactory<string> factory =
                new GetManyJobMMTByJobIDSelectionFactory();

            try
            {
                // Unlike the other finds, this one runs through FindWithTransaction. It reuses the
                // single-id row factory because the rows have the same shape.
                return FindWithTransaction(factory, new GetJobMMTByJobIDFactory(), jobIDs);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<JobMMT>();
        }


        /// <summary>
        /// Public method GetJobMMTSearch.
        /// Finds all JobMMT object according to the specified criteria
        /// from the data source.
        /// Returns the JobMMT entity list, containing the fetched list object.
        /// </summary>
        /// <param name="jobName"></param>
        /// <param name="clientID"></param>
        /// <param name="lab"></param>
        /// <param name="receivedDateFrom"></param>
        /// <param name="receivedDateTo"></param>
        /// <param name="jobTypeID"></param>
        /// <param name="productID"></param>
        /// <param name="jobStatusID"></param>
        /// <param name="gradeID"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortBy"></param>
        /// <param name="isjobHoldingArea"></param>
        /// <param name="schemeID"></param>
        /// <param name="sourceSystemJobName"></param>
        /// <param name="multipleStatusIds"></param>
        /// <param name="multipleGradeIds"></param>
        /// <param name="multipleProductIds"></param>
        /// <param name="multipleLocationIds"></param>
        /// <param name="multipleJobTypeIds"></param>
        /// <param name="methodCode"></param>
        public List<JobMMT> GetJobMMTSearch(string jobName, int? clientID, int? lab, DateTime? receivedDateFrom, DateTime? receivedDateTo, int? jobTypeID, 
            int? productID, int? jobStatusID, int? gradeID, int? currentPage, int? pageSize, string sortBy, bool? isjobHoldingArea, int? schemeID, 
            string sourceSystemJobName, string multipleStatusIds, string multipleGradeIds, string multipleProductIds, string multipleLocationIds,
            string multipleJobTypeIds, string methodCode
            , string multipleSchemeIds, string multipleClientIds
            , DateTime? prepFinishedDateFrom, DateTime? prepFinishedDateTo
            , string clientSampleNo
            , int? flags, int? flagsOperator, int? testFlags, int? testFlagsOperator
            , string lotRef, string lotNo
            )
        {
            ISelectionFactory<GetJobMMTSearchIdentity> factory = 
                new GetJobMMTSearchSelectionFactory();

            try
            {
                // The identity constructor takes the criteria by position. Its argument order must
                // match the method's parameter list exactly, or values end up in the wrong
                // criteria.
                GetJobMMTSearchIdentity jobMMTIdentity = new GetJobMMTSearchIdentity(jobName, clientID, lab,
                    receivedDateFrom, receivedDateTo, jobTypeID, productID, jobStatusID, gradeID, currentPage,
                    pageSize, sortBy, isjobHoldingArea, schemeID, sourceSystemJobName, multipleStatusIds, multipleGradeIds,
                    multipleProductIds, multipleLocationIds, multipleJobTypeIds, methodCode, multipleSchemeIds, multipleClientIds
                    , prepFinishedDateFrom, prepFinishedDateTo
                    , clientSampleNo
                    , flags, flagsOperator, testFlags, testFlagsOperator
                    , lotRef
                    , lotNo
                    );

                return Find(factory, new GetJobMMTSearchFactory(), jobMMTIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<JobMMT>();
        }


        /// <summary>
        /// Public Method Add. Inserts jobMMT parameter into the data source.
        /// </summary>
        /// <param name="jobMMT"></param>
        public void Add(JobMMT jobMMT, System.Data.Common.DbTransaction dbTransaction = null)
        {
            JobMMTInsertFactory insertFactory =
                new JobMMTInsertFactory();

            try
            {
                // dbTransaction defaults to null. In that case the base Add decides how the insert
                // is committed.
                Add(insertFactory, jobMMT, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }


        /// <summary>
        /// Public Method Remove.
        /// Delete JobMMT object from the data source according to the JobID specified.
        /// </summary>
        /// <param name="JobID"></param>
        public void Remove(long JobID)
        {
            IDeleteFactory<long> deleteFactory = 
                new JobMMTDeleteFactory();

            try
            {
                // Only SqlException is translated. Any other exception from the delete passes
                // through unchanged.
                Remove(deleteFactory, JobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }


        /// <summary>
        /// Public Method Save. Updates the data source for jobMMT parameter object.
        /// </summary>
        /// <param name="jobMMT"></param>
        public void Save(JobMMT jobMMT, System.Data.Common.DbTransaction dbTransaction = null)
        {
            JobMMTUpdateFactory updateFactory = 
                new JobMMTUpdateFactory();

            try
            {
                Save(updateFactory, jobMMT, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }

        }


        /// <summary>
        /// Sends an XML batch to the ProcessManyJobMMTXML stored procedure and returns the rows it
        /// produces. An empty result gives an empty list.
        /// </summary>
        public List<JobMMT> ProcessManyJobMMTXML(string itemXML)
        {
            ISelectionFactory<string> factory =
                new ProcessManyJobMMTXMLSelectionFactory();

            try
            {
                return Find(factory, new ProcessManyJobMMTXMLFactory(), itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<JobMMT>();
        }


        /// <summary>
        /// Private method HandleSqlException.
        /// By passing the exception object and the name mapper object,
        /// this method checks the exception type and rethrows it
        /// as the matching repository exception.
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="mapper"></param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives to a RAISERROR raised with a message
            // string. State then chooses the meaning: 1 means a field validation failure, 2 means
            // a concurrency conflict.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // For state 1 the message must have the form "parameterName:text". A
                        // message without a colon makes errorBlocks[1] throw
                        // IndexOutOfRangeException. Any text after a second colon is dropped.
                        string[] errorBlocks = ex.Errors[0].Message.Split(':');
                        // If the parameter name is not known to the mapper, the mapper's
                        // ArgumentException is thrown instead of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorBlocks[0]), errorBlocks[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new 
                            ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every other number or state, including 50000 with another state, becomes a general
            // repository failure.
            throw new RepositoryFailureException(ex);
        }
    }
}
