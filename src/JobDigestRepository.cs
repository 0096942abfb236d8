using System;
using System.Data.SqlClient;
using System.Resources;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the JobDigestRepository interface for the JobDigest business entity.
    /// </summary>
    public sealed class JobDigestRepository : Repository<JobDigest>
    {
        
        /// <summary>
        /// The connection name passed to the base class is kept here as well.
        /// </summary>
        private string databaseName;
        
        /// <summary>
        /// Initializes a new instance of the JobDigestRepository class.
        /// </summary>
        /// <param name="databaseName">The db name.</param>
        public JobDigestRepository(string databaseName) : 
                base(databaseName)
        {
            this.databaseName = databaseName;
        }
        
        /// <summary>
        /// Gets all JobDigest objects.
        /// </summary>
        /// <returns>The List of all JobDigest.</returns>
        public System.Collections.Generic.List<JobDigest> GetAllFromJobDigest()
        {
            // Each method keeps its factory outside the try block, so HandleSqlException can use
            // the same factory as the name mapper.
            ISelectionFactory<NullableIdentity> factory_ = new GetAllFromJobDigestSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity_ = new NullableIdentity();
                return this.Find(factory_, new GetAllFromJobDigestFactory(), nullableIdentity_, null);
            }
            catch (SqlException ex_)
            {
                // HandleSqlException always throws, so the empty list returned after the catch is
                // never reached in practice.
                this.HandleSqlException(ex_, factory_);
            }
            return new System.Collections.Generic.List<JobDigest>();
        }
        
        /// <summary>
        /// Finds the JobDigestsBy specified multiple identity.
        /// </summary>
        /// <param name="jobIDField">The field jobIDField.</param>
        /// <returns>The List of JobDigest with the specified multiple identity.</returns>
        public System.Collections.Generic.List<JobDigest> GetJobDigestByJobID(long jobIDField)
        {
            ISelectionFactory<long> factory_ = new GetJobDigestByJobIDSelectionFactory();
            try
            {
                // FindMultiple returns every row for the job. A job with no digests gives an empty
                // list, not an exception.
                return this.FindMultiple(factory_, new GetJobDigestByJobIDFactory(), jobIDField);
            }
            catch (SqlException ex_)
            {
                this.HandleSqlException(ex_, factory_);
            }
            return new System.Collections.Generic.List<JobDigest>();
        }
        
        /// <summary>
        /// Adds a JobDigest.
        /// </summary>
        /// <param name="jobDigest"></param>
        public void Add(JobDigest jobDigest)
        {
            JobDigestInsertFactory insertfactory_ = new JobDigestInsertFactory();
            try
            {
                // On success the base Add is expected to call SetNewID, which leaves the new key
                // on the passed jobDigest.
                this.Add(insertfactory_, jobDigest, null);
            }
            catch (SqlException ex_)
            {
                this.HandleSqlException(ex_, insertfactory_);
            }
        }
        
        /// <summary>
        /// Deletes a JobDigest.
        /// </summary>
        /// <param name="jobDigestID"></param>
        public void Remove(int jobDigestID)
        {
            IDeleteFactory<int> factory_ = new JobDigestDeleteFactory();
            try
            {
                this.Remove(factory_, jobDigestID, null);
            }
            catch (SqlException ex_)
            {
                this.HandleSqlException(ex_, factory_);
            }
        }
        
        /// <summary>
        /// Deletes the JobDigests of a job.
        /// </summary>
        /// <param name="jobID"></param>
        public void DeleteJobDigestByJobID(long jobID)
        {
            // Removes every digest of the job through a single procedure call.
            IDeleteFactory<long> factory_ = new JobDigestDeleteByJobFactory();
            try
            {
                this.Remove(factory_, jobID, null);
            }
            catch (SqlException ex_)
            {
                this.HandleSqlException(ex_, factory_);
            }
        }
        
        /// <summary>
        /// Saves the current state of a JobDigest.
        /// </summary>
        /// <param name="jobDigest"></param>
        public void Save(JobDigest jobDigest)
        {
            JobDigestUpdateFactory updatefactory_ = new JobDigestUpdateFactory();
            try
            {
                this.Save(updatefactory_, jobDigest, null);
            }
            catch (SqlException ex_)
            {
                this.HandleSqlException(ex_, updatefactory_);
            }
        }
        
        /// <summary>
        /// Gets the JobDigest search.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        /// <param name="digestCode">The digest code.</param>
        /// <param name="locationID">The location ID.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        /// <returns></returns>
        public System.Collections.Generic.List<JobDigest> GetJobDigestSearch(Nullable<long> jobID, string digestCode, Nullable<int> locationID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            ISelectionFactory<GetJobDigestSearchIdentity> factory_ = new GetJobDigestSearchSelectionFactory();
            try
            {
                GetJobDigestSearchIdentity identity_ = new GetJobDigestSearchIdentity(jobID, digestCode, locationID, currentPage, pageSize, sortBy);
                // The search reuses the GetAllFromJobDigest row factory, so the search procedure
                // must return the same column set.
                return this.Find(factory_, new GetAllFromJobDigestFactory(), identity_, null);
            }
            catch (SqlException ex_)
            {
                this.HandleSqlException(ex_, factory_);
            }
            return new System.Collections.Generic.List<JobDigest>();
        }
        
        /// <summary>
        /// Gets the job digest by client search.
        /// </summary>
        /// <param name="clientID">The client ID.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns></returns>
        public System.Collections.Generic.List<JobDigest> GetJobDigestByClientSearch(Nullable<int> clientID, string startDate, string endDate)
        {
            ISelectionFactory<GetJobDigestByClientIdentity> factory_ = new GetJobDigestByClientSelectionFactory();
            try
            {
                GetJobDigestByClientIdentity identity_ = new GetJobDigestByClientIdentity(clientID, startDate, endDate);
                return this.Find(factory_, new GetAllFromJobDigestByClientFactory(), identity_, null);
            }
            catch (SqlException ex_)
            {
                this.HandleSqlException(ex_, factory_);
            }
            return new System.Collections.Generic.List<JobDigest>();
        }
        
        /// <summary>
        /// Update JobDigest Stage.
        /// </summary>
        /// <param name="jobDigestID">The job digest ID.</param>
        /// <param name="stage">The stage.</param>
        public void UpdateJobDigestStage(int jobDigestID, Nullable<int> stage)
        {
            UpdateJobDigestStageFactory factory_ = new UpdateJobDigestStageFactory();
            try
            {
                UpdateJobDigestStageIdentity identity_ = new UpdateJobDigestStageIdentity(jobDigestID, stage);
                // The stage update runs through the base Remove path, because that path only
                // executes a command built from an identity.
                this.Remove(factory_, identity_, null);
            }
            catch (SqlException ex_)
            {
                this.HandleSqlException(ex_, factory_);
            }
        }
        
        /// <summary>
        /// Handles the SQL exception.
        /// </summary>
        /// <param name="ex">The SQL exception.</param>
        /// <param name="mapper">The mapper.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server gives a RAISERROR call that uses a message
            // string. The state then selects the kind of error: 1 for validation and 2 for
            // concurrency.
            if ((ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError))
            {
                if ((ex.State == SQLServer.ErrorCodes.ValidationError))
                {
                    // A validation message must have the form "parameterName:text". Without a
                    // colon, msgDetails_[1] throws IndexOutOfRangeException. For example,
                    // "digestCode:Required" becomes property DigestCode with the message
                    // "Required".
                    string[] msgDetails_= ex.Errors[0].Message.Split(':');
                    // The parameter name must be one the factory's mapper recognises, or
                    // ArgumentException replaces the validation error.
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(msgDetails_[0]), msgDetails_[1], ex);
                }
                else
                {
                    if ((ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError))
                    {
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    }
                }
            }
            // Every other SQL error, including 50000 with any other state, is wrapped as a
            // repository failure.
            throw new RepositoryFailureException(ex);
        }
    }
}
