using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This is the class that is used to persist and remove <see cref="JobResultExports"/>.
    /// </summary>
    public sealed class JobResultExportsRepository : Repository<JobResultExports>
    {
        #region Constructors
        // --------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="JobResultExportsRepository"/> class.
        /// </summary>
        /// <param name="databaseName">databaseName is the database to perform operations on.</param>
        /// --------------------------------------------------------------------
        public JobResultExportsRepository(string databaseName) : base(databaseName)
        {
        }
        #endregion

        #region Repository<JobResultExports> Members
        // --------------------------------------------------------------------
        /// <summary>
        /// Gets all from job result exports.
        /// </summary>
        /// <returns>List of <see cref="JobResultExports"/>.</returns>
        /// --------------------------------------------------------------------
        public List<JobResultExports> GetAllFromJobResultExports()
        {
            // The factory is created outside the try so the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobResultExportsSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();

                // This selection factory and row factory are not shown in this file; the procedure
                // is called with an empty NullableIdentity.
                return Find(selectionFactory, new GetAllFromJobResultExportsFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the return below runs only if that ever
                // changes.
                this.HandleSqlException(ex, selectionFactory);
            }
            // Reached only if the error handler returns without throwing.
            return new List<JobResultExports>();
        }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets the job result exports by job result exports ID.
        /// </summary>
        /// <param name="jobResultExportsIDField">Job result exports ID.</param>
        /// <returns><see cref="JobResultExports"/>.</returns>
        /// <exception cref="RepositoryFailureException">Repository failure exception exception.</exception>
        /// --------------------------------------------------------------------
        public JobResultExports GetJobResultExportsByJobResultExportsID(int jobResultExportsIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetJobResultExportsByJobResultExportsIDSelectionFactory();
            try
            {
                // If no row matches, the result depends on FindOne in the base Repository class.
                return FindOne(selectionFactory, new GetJobResultExportsByJobResultExportsIDFactory(), jobResultExportsIDField, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            // Reached only if HandleSqlException returns, which it never does as written.
            return new JobResultExports();
        }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets the job result exports search.
        /// </summary>
        /// <param name="jobResultExportsID">Job result exports ID.</param>
        /// <param name="locationID">Location ID.</param>
        /// <param name="jobID">Job ID.</param>
        /// <param name="clientID">Client ID.</param>
        /// <param name="transmissionTypeFlag">Transmission type flag.</param>
        /// <param name="exportFileType">Export file type.</param>
        /// <param name="active">Active.</param>
        /// <param name="currentPage">Current page.</param>
        /// <param name="pageSize">Page size.</param>
        /// <param name="sortBy">Sort by.</param>
        /// <param name="isSent">Is sent.</param>
        /// <returns>List of <see cref="JobResultExports"/>.</returns>
        /// <exception cref="RepositoryFailureException">Repository failure exception exception.</exception>
        /// --------------------------------------------------------------------
        public List<JobResultExports> GetJobResultExportsSearch(int? jobResultExportsID, int? locationID, long? jobID, int? clientID, int? transmissionTypeFlag, string exportFileType, bool? active, int? currentPage, int? pageSize, string sortBy, bool? isSent)
        {
            ISelectionFactory<GetJobResultExportsSearchIdentity> selectionFactory = new GetJobResultExportsSearchSelectionFactory();
            try
            {
                // The identity is built inside the try so that a SqlException from the query is
                // mapped through the search factory.
                GetJobResultExportsSearchIdentity identity = new GetJobResultExportsSearchIdentity(jobResultExportsID, locationID, jobID, clientID, transmissionTypeFlag, exportFileType, active, currentPage, pageSize, sortBy, isSent);

                return Find(selectionFactory, new GetJobResultExportsSearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
            // Reached only if the error handler returns without throwing.
            return new List<JobResultExports>();
        }
        #endregion

        #region IRepository Members
        // --------------------------------------------------------------------
        /// <summary>
        /// Add the specified <see cref="JobResultExports"/> object.
        /// </summary>
        /// <param name="jobResultExports"><see cref="JobResultExports"/> to be added.</param>
        /// --------------------------------------------------------------------
        public void Add(JobResultExports jobResultExports)
        {
            JobResultExportsInsertFactory insertCommandFactory = new JobResultExportsInsertFactory();
            try
            {
                // After a successful add the entity carries the new ID set by the insert factory's
                // SetNewID.
                Add(insertCommandFactory, jobResultExports, null);
            }
            catch (SqlException ex)
            {
                // The insert factory is also the mapper, so validation errors name the entity's
                // insert properties.
                this.HandleSqlException(ex, insertCommandFactory);
            }
        }

        // --------------------------------------------------------------------
        /// <summary>
        /// Remove the specified <see cref="JobResultExports"/> object.
        /// </summary>
        /// <param name="jobResultExportsID">The job result exports ID of the object to be removed.</param>
        /// --------------------------------------------------------------------
        public void Remove(int jobResultExportsID)
        {
            IDeleteFactory<int> deleteCommandFactory = new JobResultExportsDeleteFactory();
            try
            {
                // The delete factory doubles as the mapper, so only a key validation error can be
                // mapped.
                Remove(deleteCommandFactory, jobResultExportsID, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, deleteCommandFactory);
            }
        }
        
        // --------------------------------------------------------------------
        /// <summary>
        /// Save the specified <see cref="JobResultExports"/> object.
        /// </summary>
        /// <param name="jobResultExports"><see cref="JobResultExports"/> to be saved.</param>
        /// --------------------------------------------------------------------
        public void Save(JobResultExports jobResultExports)
        {
            JobResultExportsUpdateFactory updateCommandFactory = new JobResultExportsUpdateFactory();
            try
            {
                // The whole entity is sent, including LastUpdatedOn, which the update procedure
                // may use for its concurrency check.
                Save(updateCommandFactory, jobResultExports, null);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, updateCommandFactory);
            }
        }

        #endregion

        #region Private Methods
        // --------------------------------------------------------------------
        /// <summary>
        /// Handle the SqlException.
        /// </summary>
        /// <param name="ex">SqlException object used to determine the kind of exception that should be thrown from this repository.</param>
        /// <param name="mapper">IDbToBusinessEntityNameMapper object used to extract properties from the sql exception message that may have been raised.</param>
        /// <exception cref="ConcurrencyViolationException"></exception>
        /// <exception cref="RepositoryFailureException"></exception>
        /// <exception cref="RepositoryValidationException"></exception>
        /// --------------------------------------------------------------------
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server gives messages raised with RAISERROR without a
            // message ID; all other numbers become a RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // This indicates an exception that we generated
            {
                //There are two kinds of exceptions that we're expecting, those generated by our
                //own code because validation failed, and those that are raised because of concurrency
                //violations.  Here we determine which one is which and throw appropriately.
                switch (ex.State)
                {
                    // State 1 is read as a validation failure whose message has the form
                    // "parameter:text", e.g. "destination:Required" gives property Destination and
                    // text Required.
                    case SQLServer.ErrorCodes.ValidationError:
                        // A message with no colon leaves errorElements with one element, so
                        // errorElements[1] throws IndexOutOfRangeException; a colon inside the
                        // text cuts it off at that colon.
                        string[] errorElements = ex.Errors[0].Message.Split(':');
                        // The mapper throws ArgumentException for a parameter name it does not
                        // know, and that exception takes the place of this one.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorElements[0]), errorElements[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 is read as a concurrency conflict; the whole SQL message is
                        // passed on.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Any other number, or a 50000 error with another state, becomes a general repository
            // failure, so this method never returns normally.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
