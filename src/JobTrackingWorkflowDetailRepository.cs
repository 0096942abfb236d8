/*
 * Exposes reads, inserts, updates and deletes of job tracking workflow details on top of the
 * generic Repository base. Each public method creates the factory for its stored procedure and
 * hands it to the matching base member. On a SqlException it passes that same factory to
 * HandleSqlException as the name mapper, so a validation error is reported under the property name
 * that factory knows. HandleSqlException throws on every path, turning database errors into
 * repository exceptions.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    public sealed class JobTrackingWorkflowDetailRepository : Repository<JobTrackingWorkflowDetail>
    {
        /// <summary>
        /// Keeps the database name that the constructor also passes to the base.
        /// </summary>
        private string databaseName;

        public JobTrackingWorkflowDetailRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #region Public Methods

        public List<JobTrackingWorkflowDetail> GetAllFromJobTrackingWorkflowDetail()
        {
            ISelectionFactory<NullableIdentity> selectFactory = new GetAllFromJobTrackingWorkflowDetailSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find<NullableIdentity>(selectFactory, new GetAllFromJobTrackingWorkflowDetailFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            return new List<JobTrackingWorkflowDetail>();
        }
        public JobTrackingWorkflowDetail GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailID(long JobTrackingWorkflowDetailIDField)
        {
            ISelectionFactory<long> selectFactory = new GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailIDSelectionFactory();
            try
            {
                // Uses FindOne rather than Find, so a single entity comes back instead of a list.
                return FindOne<long>(selectFactory, new GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailIDFactory(), JobTrackingWorkflowDetailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            return new JobTrackingWorkflowDetail();
        }

        public void Add(JobTrackingWorkflowDetail JobTrackingWorkflowDetail)
        {
            JobTrackingWorkflowDetailInsertFactory insertFactory = new JobTrackingWorkflowDetailInsertFactory();
            try
            {
                // The insert factory also serves as the error mapper, so a validation failure on
                // any of its parameters is reported under the entity's property name.
                Add(insertFactory, JobTrackingWorkflowDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(long JobTrackingWorkflowDetailID)
        {
            IDeleteFactory<long> deleteFactory = new JobTrackingWorkflowDetailDeleteFactory();
            try
            {
                Remove<long>(deleteFactory, JobTrackingWorkflowDetailID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(JobTrackingWorkflowDetail JobTrackingWorkflowDetail)
        {
            JobTrackingWorkflowDetailUpdateFactory updateFactory = new JobTrackingWorkflowDetailUpdateFactory();
            try
            {
                // Errors from the update are mapped with the update factory's names; for example,
                // statusID becomes StatusID.
                Save(updateFactory, JobTrackingWorkflowDetail);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        public List<JobTrackingWorkflowDetail> GetJobTrackingWorkflowDetailSearch(long? JobTrackingWorkflowID,
        System.Nullable<bool> IsValid, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetJobTrackingWorkflowDetailSearchIdentity> selectFactory = new GetJobTrackingWorkflowDetailSearchSelectionFactory();
            try
            {
                // The five search arguments are packed into an identity object, which the
                // selection factory binds as the procedure's parameters.
                GetJobTrackingWorkflowDetailSearchIdentity identity = new GetJobTrackingWorkflowDetailSearchIdentity(JobTrackingWorkflowID,
            IsValid, currentPage, pageSize, sortBy);
                return Find<GetJobTrackingWorkflowDetailSearchIdentity>(selectFactory, new GetJobTrackingWorkflowDetailSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            return new List<JobTrackingWorkflowDetail>();
        }
        public List<JobTrackingWorkflowDetail> GetJobTrackingWorkflowDetailByJobID(long JobID)
        {
            ISelectionFactory<long> selectFactory = new GetJobTrackingWorkflowDetailByJobIDSelectionFactory();
            try
            {
                // The selection factory binds the job ID as the parameter JobID.
                return Find<long>(selectFactory, new GetJobTrackingWorkflowDetailByJobIDFactory(), JobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }

            return new List<JobTrackingWorkflowDetail>();
        }

        #endregion

        #region Private Methods

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are sorted by State. Any other error number, or a
            // user-raised error with a State not listed, becomes a RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is expected in the form name:text. For
                        // example, "statusID:is required" splits into statusID and "is required",
                        // and with the insert factory as mapper it becomes the property StatusID
                        // with the message "is required". Any text after a second colon is
                        // dropped.
                        string[] parts = ex.Errors[0].Message.Split(':');
                        // parts[0] must be a name the mapper knows; otherwise the mapper's
                        // ArgumentException is thrown in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // The original SqlException is passed along as the inner exception in every case,
            // including this fallback.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
