/*
 * Exposes reads and writes of JobStorage records, each by pairing stored-procedure factories with
 * the inherited Repository methods Find, FindOne, Add, Remove and Save. Every public method builds
 * its factory, calls the base inside a try, and routes any SqlException to HandleSqlException,
 * which turns it into a repository-level exception. Writes and deletes therefore report failure
 * only by throwing.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobStorageRepository : Repository<JobStorage>
    {
        private string databaseName;

        /// <summary>
        /// The database name is handed to the base Repository constructor and also kept in this
        /// class's own field.
        /// </summary>
        public JobStorageRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #region Public methods
      
        public List<BraveNor.LIMS.DAL.BusinessEntities.JobStorage> GetAllFromJobStorage()
        {
            // The factory is declared outside the try so the catch block can pass it to
            // HandleSqlException as the name mapper for validation errors.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromJobStorageSelectionFactory();

            try
            {
                // This query takes no criteria, so an empty NullableIdentity serves as the
                // identity argument.
                NullableIdentity identity = new NullableIdentity();
                return Find(factory, new GetAllFromJobStorageFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new List<JobStorage>();
        }
      
        public BraveNor.LIMS.DAL.BusinessEntities.JobStorage GetJobStorageByJobStorageID(int jobStorageIDField)
        {
            ISelectionFactory<Int32> factory = new GetJobStorageByJobStorageIDSelectionFactory();

            try
            {
                return FindOne(factory, new GetJobStorageByJobStorageIDFactory(), jobStorageIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new JobStorage();
        }
      
        /// <summary>
        /// Every filter, paging value and sort key is optional; they are bundled in order into one
        /// GetJobStorageSearchIdentity that is handed to the base Find.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.JobStorage> GetJobStorageSearch(Int64? jobID, Int32? clientStorageConfigurationID, Int32? flags, Int32? flagsOperator, Int64? sampleID, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ISelectionFactory<GetJobStorageSearchIdentity> factory = new GetJobStorageSearchSelectionFactory();

            try
            {
                GetJobStorageSearchIdentity identity = new GetJobStorageSearchIdentity(jobID, clientStorageConfigurationID, flags, flagsOperator, sampleID, currentPage, pageSize, sortBy);
                return Find(factory, new GetJobStorageSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new List<JobStorage>();
        }
                
      
        public void Add(JobStorage jobStorage)
        {
            // JobStorageInsertFactory builds the insert and also serves as the mapper if the
            // procedure raises a validation error.
            JobStorageInsertFactory updateFactory = new JobStorageInsertFactory();

            try
            {
                Add(updateFactory, jobStorage);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        public void Remove(int jobStorageID)
        {
            IDeleteFactory<Int32> deleteFactory = new JobStorageDeleteFactory();

            try
            {
                Remove(deleteFactory, jobStorageID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(JobStorage jobStorage)
        {
            // Save uses JobStorageUpdateFactory, whose mapper turns a validation error's parameter
            // name, such as coarseFreeDays, into the JobStorage property name CoarseFreeDays.
            JobStorageUpdateFactory updateFactory = new JobStorageUpdateFactory();

            try
            {
                Save(updateFactory, jobStorage);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }
        
        #endregion
        #region Private methods

        /// <summary>
        /// Handle a sql exception.
        /// </summary>
        /// <param name="ex">The sql exception to handle.</param>
        /// <param name="factory">The stored procedure factory used to generate the mappings.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper factory)
        {
            // Every path through this method throws, so a caught SqlException never lets the
            // calling method complete normally. Only user-raised errors are examined further; any
            // other number falls through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is split at colons; the part before the first
                        // colon is a database parameter name that the factory maps to a property,
                        // and the next part is the message. For example comments:too long produces
                        // a RepositoryValidationException for Comments with the text too long.
                        string[] parts = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(factory.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // User-raised errors with any other state break out of the switch and are
                    // wrapped like every other failure.
                    default:
                        break;
                }
            }
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }

}
