/*
 * Exposes job workflow reads and writes by creating the matching selection, insert, update or
 * delete factory and handing it to the base Repository methods. Any SqlException from those calls
 * goes to HandleSqlException together with the same factory, which then acts as the name mapper
 * for validation errors. HandleSqlException throws on every path, so a database failure surfaces
 * as a validation, concurrency or general repository exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provide all interfacing mechanisms for the DAL server code for job workflows
    /// </summary>
    /// <remarks>
    /// Requirement: BR-1851
    /// </remarks>
    public sealed class JobWorkflowRepository :
        Repository<JobWorkflow>
    {

        public JobWorkflowRepository(string databaseName)
            :
            base(databaseName)
        {
        }

        public List<JobWorkflow> GetAllFromJobWorkflow()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobWorkflowSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromJobWorkflowFactory(), identity, null);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<JobWorkflow>();

        }

        public JobWorkflow GetJobWorkflowByJobWorkflowID(int JobWorkflowIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetJobWorkflowByJobWorkflowIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetJobWorkflowByJobWorkflowIDFactory(), JobWorkflowIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new JobWorkflow();
        }

        /// <summary>
        /// The four arguments, nulls included, go into a GetJobWorkflowSearchIdentity.
        /// GetJobWorkflowSearchSelectionFactory turns that identity into the jobID, currentPage,
        /// pageSize and sortBy procedure parameters.
        /// </summary>
        public List<JobWorkflow> GetJobWorkflowSearch(long? jobID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetJobWorkflowSearchIdentity> selectionFactory = new GetJobWorkflowSearchSelectionFactory();
            try
            {
                GetJobWorkflowSearchIdentity identity = new GetJobWorkflowSearchIdentity(jobID, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetJobWorkflowSearchFactory(), identity, null);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<JobWorkflow>();

        }

        /// <summary>
        /// The same factory instance is later given to HandleSqlException, so validation errors are
        /// mapped using the insert procedure's parameter names.
        /// </summary>
        public void Add(JobWorkflow jobWorkflow)
        {
            JobWorkflowInsertFactory insertFactory = new JobWorkflowInsertFactory();
            try
            {
                Add(insertFactory, jobWorkflow, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int JobWorkflowID)
        {
            IDeleteFactory<int> deleteFactory = new JobWorkflowDeleteFactory();
            try
            {
                Remove(deleteFactory, JobWorkflowID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }

        }

        public void Save(JobWorkflow jobWorkflow)
        {
            JobWorkflowUpdateFactory updateFactory = new JobWorkflowUpdateFactory();
            try
            {
                Save(updateFactory, jobWorkflow, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        /// <summary>
        /// Picks the exception to throw from the error number and state. The mapper must be the
        /// factory whose procedure raised the error, so that the parameter name in the message is
        /// recognised.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message is expected in the form parameterName:text. For
                        // example, "jobID:Job does not exist" splits into "jobID" and "Job does
                        // not exist", which gives property JobID and that text. Only the first two
                        // segments are used, so a text containing a further colon is cut off at
                        // that colon.
                        string[] messageSegments = ex.Errors[0].Message.Split(':');
                        string businessEntityPropertyName = mapper.MapDbParameterToBusinessEntityProperty(messageSegments[0]);
                        throw new RepositoryValidationException(businessEntityPropertyName, messageSegments[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any other error number, or for a user-raised error whose state is
            // neither the validation state nor the concurrency state.
            throw new RepositoryFailureException(ex);
        }
    }
}
