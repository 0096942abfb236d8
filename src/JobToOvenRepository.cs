/*
 * Repository for job-to-oven links that pairs each operation of the generic Repository base with a
 * matching factory. Every public method creates its factory and calls the base class. On a
 * SqlException it passes the exception and that same factory, acting as name mapper, to
 * HandleSqlException. That method turns it into one of the repository's own exceptions.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobToOvenRepository : Repository<JobToOven>
    {
        /// <summary>
        /// The database name is handed unchanged to the base class.
        /// </summary>
        public JobToOvenRepository(string databaseName) : base(databaseName) { }

        #region Public Methods

        public List<JobToOven> GetAllFromJobToOven()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobToOvenSelectionFactory();
            IDomainObjectFactory<JobToOven> factory = new GetAllFromJobToOvenFactory();
            try
            {
                NullableIdentity actualParamsObj = new NullableIdentity();
                // The selection takes no real arguments, so an empty NullableIdentity is passed as
                // the parameter object.
                return Find<NullableIdentity>(selectionFactory, factory, actualParamsObj);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }

            return new List<JobToOven>();
        }
        /// <summary>
        /// Creates a new JobToOven.
        /// </summary>
        /// <param name="jobToOven">A JobToOven object with updated properties and having identity = 0</param> 
        public void Add(JobToOven jobToOven)
        {
            JobToOvenInsertFactory insertFactory = new JobToOvenInsertFactory();
            try
            {
                // The insert factory's SetNewID is what writes the new id onto the object passed
                // in.
                base.Add(insertFactory, jobToOven);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                HandleSqlException(e, insertFactory);
            }
        }
        /// <summary>
        /// Removes an existing JobToOven.
        /// </summary>
        /// <param name="jobID">Job of the link to be removed</param>
        /// <param name="ovenID">Oven of the link to be removed</param>
        public void Remove(long jobID, int ovenID)
        {
            IDeleteFactory<DeleteJobToOvenIdentity> deleteFactory = new JobToOvenDeleteFactory();
            try
            {
                // The two ids are wrapped in one DeleteJobToOvenIdentity because the delete
                // factory takes a single parameter object.
                DeleteJobToOvenIdentity deleteFactoryParamsObj = new DeleteJobToOvenIdentity(jobID, ovenID);
                base.Remove(deleteFactory, deleteFactoryParamsObj);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                HandleSqlException(e, deleteFactory);
            }
        }
        /// <summary>
        /// Updates an existing JobToOven.
        /// </summary>
        /// <param name="jobToOven">A JobToOven object with updated properties.</param>
        public void Save(JobToOven jobToOven)
        {
            JobToOvenUpdateFactory updateFactory = new JobToOvenUpdateFactory();
            try
            {
                base.Save(updateFactory, jobToOven);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // HandleSqlException receives JobToOvenUpdateFactory as its mapper, so that
                // factory implements IDbToBusinessEntityNameMapper too.
                HandleSqlException(e, updateFactory);
            }
        }

        public List<JobToOven> ProcessManyJobToOvenXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyJobToOvenXMLSelectionFactory();
            IDomainObjectFactory<JobToOven> domainObjectFactory = new ProcessManyJobToOvenXMLFactory();
            try
            {
                // The XML string is passed through unchanged as the selection parameter.
                return Find(selectionFactory, domainObjectFactory, itemXML);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                HandleSqlException(e, selectionFactory);
            }

            return new List<JobToOven>();
        }
        #endregion
        
        #region Private Methods
        
        /// <summary>
        /// This never returns normally: every path ends in a throw. Only user-raised errors are
        /// inspected by state. Any other error number, or a user-raised error with an unlisted
        /// state, becomes a RepositoryFailureException wrapping the original.
        /// </summary>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // RAISERROR with severity 16 or higher and state of 1..127 will break out of the try block
            // and be raised as a SqlException
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // Validation failure, map parameter name back to original property
                        // The first error's message is split at colons into a parameter name and
                        // text. With the insert factory, "ovenID:value required" gives ["ovenID",
                        // "value required"], and the exception names property OvenID. Text after a
                        // second colon is dropped. A name the mapper does not know makes it throw
                        // ArgumentException instead.
                        string[] errorDetails = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(errorDetails[0]), errorDetails[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency violation
                        // Concurrency violations keep the whole SQL message; it is not split.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        #endregion
    } 
}
