/*
 * Exposes the tracking-process-workflow stored procedures as typed methods for get-all, by-ID,
 * search, add, remove and save. Each method pairs a command factory with a row factory for reads,
 * passes them to the matching base-class Repository method, and catches SqlException.
 * HandleSqlException then turns the error into a RepositoryValidationException,
 * ConcurrencyViolationException or RepositoryFailureException, using the same factory as the name
 * mapper for validation messages.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class TrackingProcessWorkflowRepository : Repository<TrackingProcessWorkflow>
    {
        string databaseName;
        public TrackingProcessWorkflowRepository(string databaseName)
            : base(databaseName)
	{
        this.databaseName = databaseName;
	}
        /// <summary>
	/// Retrieves a strongly typed entity(GetAllFromTrackingProcessWorkflow).
        /// </summary>
        /// <returns>A List of TrackingProcessWorkflow.</returns>
        /// <exception cref="RepositoryFailureException">Thrown when a system error occurs during the trackingProcessWorkflow retrieval</exception>
        public List<TrackingProcessWorkflow> GetAllFromTrackingProcessWorkflow()
        {
            // The factory is declared before the try so the catch block can hand it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> trackingProcessWorkflowSelectionFactory
                = new GetAllFromTrackingProcessWorkflowSelectionFactory();
	    try
            {

                // The empty identity only fills the Find signature; the selection factory ignores
                // it.
                NullableIdentity trackingProcessWorkflowIdentity = new NullableIdentity();
                return Find<NullableIdentity>
				(trackingProcessWorkflowSelectionFactory, new GetAllFromTrackingProcessWorkflowFactory(), trackingProcessWorkflowIdentity, null);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, trackingProcessWorkflowSelectionFactory);
            }
            // HandleSqlException throws on every path, so this line never runs; it is there
            // because the compiler cannot see that and requires every path to return a value.
            return new List<TrackingProcessWorkflow>();
        }
        
               /// <summary>
        /// Retrieves a strongly typed entity(GetTrackingProcessWorkflowByTrackingProcessWorkflowID).
        /// </summary>
        /// <param name="trackingProcessWorkflowIDField"></param>
        /// <returns>A TrackingProcessWorkflow.</returns>
        /// <exception cref="RepositoryFailureException">Thrown when a system error occurs during the trackingProcessWorkflow retrieval</exception>
        public TrackingProcessWorkflow GetTrackingProcessWorkflowByTrackingProcessWorkflowID(int trackingProcessWorkflowIDField)
        {
            ISelectionFactory<int> trackingProcessWorkflowSelectionFactory 
                = new GetTrackingProcessWorkflowByTrackingProcessWorkflowIDSelectionFactory();
            try
            {
                // FindOne is given the by-ID selection factory and the matching row factory, with
                // the key passed as the identity value.
                return FindOne<int>
                (trackingProcessWorkflowSelectionFactory, new GetTrackingProcessWorkflowByTrackingProcessWorkflowIDFactory(), trackingProcessWorkflowIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, trackingProcessWorkflowSelectionFactory);
            }
            // As in the get-all method, this fallback is not reached, since HandleSqlException
            // always throws.
            return new TrackingProcessWorkflow();            
        }
        
               /// <summary>
        /// Adds a new String Entity(TrackingProcessWorkflow)
        /// </summary>
        /// <param name="trackingProcessWorkflow">TrackingProcessWorkflow</param>
        /// <exception cref="RepositoryFailureException">Thrown when a system error occurs during the trackingProcessWorkflow addition</exception>
        public void Add(TrackingProcessWorkflow trackingProcessWorkflow)
        {
            // The same factory object is passed to HandleSqlException on failure, so its mapper
            // can translate parameter names from validation errors.
            TrackingProcessWorkflowInsertFactory insertFactory = new TrackingProcessWorkflowInsertFactory();
            try
            {
                Add(insertFactory, trackingProcessWorkflow, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }        
                /// <summary>
        /// Removes trackingProcessWorkflow with the specified arguments
        /// </summary>
        /// <param name="trackingProcessWorkflowID"></param>        
        /// <exception cref="RepositoryFailureException">Thrown when a system error occurs during the trackingProcessWorkflow deletion</exception>
        public void Remove(int trackingProcessWorkflowID)
        {
            IDeleteFactory<int> deleteFactory = new TrackingProcessWorkflowDeleteFactory();
            try
            {
                Remove(deleteFactory, trackingProcessWorkflowID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        
                /// <summary>
        /// Updates a existing String Entity(TrackingProcessWorkflow)
        /// </summary>
        /// <param name="trackingProcessWorkflow"></param>
        /// <exception cref="RepositoryFailureException">Thrown when a system error occurs during the trackingProcessWorkflow update</exception>
        public void Save(TrackingProcessWorkflow trackingProcessWorkflow)
        {
            TrackingProcessWorkflowUpdateFactory updateFactory
                = new TrackingProcessWorkflowUpdateFactory();
            try
            {
                // Save receives TrackingProcessWorkflowUpdateFactory, whose command sends all six
                // workflow fields as inputs, TrackingProcessWorkflowID included.
                Save(updateFactory, trackingProcessWorkflow, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        
               /// <summary>
        /// Retrieves a strongly typed entity(GetTrackingProcessWorkflowSearch).
        /// </summary>
        /// <returns>A List of TrackingProcessWorkflow.</returns>
        /// <exception cref="RepositoryFailureException">Thrown when a system error occurs during the trackingProcessWorkflow retrieval</exception>
        public List<TrackingProcessWorkflow> GetTrackingProcessWorkflowSearch(
		int? locationID,
		int? currentPage,
		int? pageSize,
		string sortBy)
        {
            ISelectionFactory<GetTrackingProcessWorkflowSearchIdentity> trackingProcessWorkflowSelectionFactory
                = new GetTrackingProcessWorkflowSearchSelectionFactory();
	    try
            {

                // The four arguments are wrapped in one identity object, in constructor order, for
                // the search selection factory to turn into parameters.
                GetTrackingProcessWorkflowSearchIdentity trackingProcessWorkflowIdentity = new GetTrackingProcessWorkflowSearchIdentity( locationID, currentPage, pageSize, sortBy);
                // Rows are built with GetAllFromTrackingProcessWorkflowFactory, which reads the
                // six workflow columns by name.
                return Find<GetTrackingProcessWorkflowSearchIdentity>
				(trackingProcessWorkflowSelectionFactory, new GetAllFromTrackingProcessWorkflowFactory(), trackingProcessWorkflowIdentity, null);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, trackingProcessWorkflowSelectionFactory);
            }
            return new List<TrackingProcessWorkflow>();
        }


        /// <summary>
        /// Always throws: for a user-raised SQL error it chooses the exception from the error's
        /// State, and anything else, including an unmatched State, becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is expected as parameter name, colon, text;
                        // for example, "locationID:must be positive" splits into "locationID",
                        // which the search selection factory maps to "LocationID", and "must be
                        // positive" as the message. Text after a second colon is dropped, since
                        // only elements 0 and 1 are used.
                        string[] inputParameterElements = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(inputParameterElements[0])
                            , inputParameterElements[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the SQL message and wraps the original
                        // exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any other error number or State, since neither case above returns.
            throw new RepositoryFailureException(ex);
        }
    }
}
