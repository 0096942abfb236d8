/*
 * Exposes fetch, insert, delete and update of job sample configurations by pairing each operation
 * with its command and row factories and handing them to the generic Repository base. Reads go
 * through Find or FindOne and writes through Add, Remove and Save. Each operation catches
 * SqlException and passes it, with its factory acting as name mapper, to HandleSqlException, which
 * throws on every path, turning the error into one of three repository exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobSampleConfigurationRepository : Repository<JobSampleConfiguration>
    {
        private string databaseName;
        
        public JobSampleConfigurationRepository(string databaseName) : base(databaseName) { this.databaseName = databaseName; }

        #region GetAllFromJobSampleConfiguration

        public List<JobSampleConfiguration> GetAllFromJobSampleConfiguration()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromJobSampleConfigurationSelectionFactory();
            try
            {
                // The empty identity only fills the generic argument; the selection factory
                // ignores it.
                NullableIdentity dummyIdentity = new NullableIdentity();
                return Find(factory, new GetAllFromJobSampleConfigurationFactory(), dummyIdentity);
            }

            catch (SqlException ex)
            {
                // The selection factory is passed as the mapper, so a validation error here can
                // only end in ArgumentException, since its mapper lists no names.
                HandleSqlException(ex, factory);
            }
            return new List<JobSampleConfiguration>();
        }
        #endregion
        
        #region GetJobSampleConfigurationByJobID

        /// <summary>
        /// Returns one object per row the by-job procedure gives back for this job ID.
        /// </summary>
        public List<JobSampleConfiguration> GetJobSampleConfigurationByJobID(long jobIDField)
        {
            ISelectionFactory<long> factory = new GetJobSampleConfigurationByJobIDSelectionFactory();
            try
            {
                return Find(factory, new GetJobSampleConfigurationByJobIDFactory(), jobIDField);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new List<JobSampleConfiguration>();
        }
        #endregion

        #region GetJobSampleConfigurationByJobSampleConfigurationID

        /// <summary>
        /// Looks up a single configuration by key through FindOne rather than Find.
        /// </summary>
        public JobSampleConfiguration GetJobSampleConfigurationByJobSampleConfigurationID(Int32 jobSampleConfigurationIDField)
        {
            ISelectionFactory<Int32> factory = new GetJobSampleConfigurationByJobSampleConfigurationIDSelectionFactory();
            try
            {
                return FindOne(factory, new GetJobSampleConfigurationByJobSampleConfigurationIDFactory(), jobSampleConfigurationIDField);
            }

            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
            return new JobSampleConfiguration();
        }
        #endregion

        #region Insert

        /// <summary>
        /// The insert factory serves both to build the command and as the mapper, so a validation
        /// error naming any of its 24 input parameters is reported under the matching property
        /// name.
        /// </summary>
        public void Add(JobSampleConfiguration jobSampleConfiguration)
        {
            JobSampleConfigurationInsertFactory factory = new JobSampleConfigurationInsertFactory();
            try
            {
                Add(factory, jobSampleConfiguration);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        #endregion
        
        #region Delete

        /// <summary>
        /// Deletes by key, with the delete factory as mapper for its single parameter.
        /// </summary>
        public void Remove(Int32 jobSampleConfigurationID)
        {
            IDeleteFactory<Int32> factory = new JobSampleConfigurationDeleteFactory();
            try
            {
                Remove(factory, jobSampleConfigurationID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        #endregion
        
        #region Update

        /// <summary>
        /// Uses the update factory, which also serves as the mapper if the update procedure raises
        /// a validation error.
        /// </summary>
        public void Save(JobSampleConfiguration jobSampleConfiguration)
        {
            JobSampleConfigurationUpdateFactory factory = new JobSampleConfigurationUpdateFactory();
            try
            {
                Save(factory, jobSampleConfiguration);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        #endregion

        #region HandleSqlException
        /// <summary>
        /// Throws on every path: the two handled user-raised states get their own exception, and
        /// everything else is wrapped in RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // check if this exception was thrown by our code
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Check if this an insert/update/delete exception
                // or a validation exception
                switch (ex.State)
                {
                    // The first error's message is expected in parameter:text form.
                    case SQLServer.ErrorCodes.ValidationError:
                        // cannot do inserts or updates because of data contraints
                        String[] errors = ex.Errors[0].Message.Split(':');
                        // For example, a message of prefix:too long splits into prefix and too
                        // long, and the insert mapper turns prefix into Prefix. With more colons
                        // only the text up to the second one is kept. A name the mapper does not
                        // list throws ArgumentException in place of this exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
                    // Concurrency violations keep the server's message and the original exception
                    // as inner exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // concurrency state
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for errors not raised by the procedures and for user-raised states other
            // than the two above.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
