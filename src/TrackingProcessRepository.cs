using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;



namespace BraveNor.LIMS.DAL.DataAccess 
{
    /// <summary>
    /// Represents a repository service for <see cref="TrackingProcess"/> 
    /// business entity.
    /// </summary>
    public sealed class TrackingProcessRepository : 
        Repository<BusinessEntities.TrackingProcess>
    {
        /// <summary>
        /// Kept alongside the base class for use by this repository.
        /// </summary>
        private string databaseName;
         /// <summary>
        /// Creates an instance of <see cref="TrackingProcessRepository"/> .
        /// </summary>
        /// <param name="databaseName">
        /// Name of the database to connect to.
        /// </param>
        /// <exception cref="RepositoryConfigurationException">
        /// If the database configuration does not exist.
        /// </exception>
         /// <exception cref="RepositoryArgumentNullException">
        /// If the parameter <paramref name="databaseName"/> is <see langword="null"/>.
        /// </exception>
        public TrackingProcessRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Returns all business entities.
        /// </summary>
        /// <returns>A list of business entities.</returns>
        public List<BusinessEntities.TrackingProcess> GetAllFromTrackingProcess()
        {
            // The factory is created outside the try block so the catch can use it as the mapper
            // for error names.
            ISelectionFactory<NullableIdentity> selectionFactory =
                new GetAllFromTrackingProcessSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity =
                    new NullableIdentity();

                return Find(
                    selectionFactory,
                    new GetAllFromTrackingProcessFactory(),
                    nullableIdentity);
            }
            catch (SqlException exception)
            {
                // HandleSqlException always throws, so the return after the catch is never reached
                // by this path.
                HandleSqlException(exception, selectionFactory);
            }

            return new List<BusinessEntities.TrackingProcess>();
        }

        /// <summary>
        /// Returns a business entity.
        /// </summary>
        /// <param name="trackingProcessIDField">TrackingProcess Unique identifier</param>
        /// <returns>A business entity with the matching identifier.</returns>
        public BusinessEntities.TrackingProcess GetTrackingProcessByTrackingProcessID(int trackingProcessIDField)
        {
            ISelectionFactory<int> selectionFactory =
                new GetTrackingProcessByTrackingProcessIDSelectionFactory();
            try
            {
                // FindOne's behaviour when no row matches depends on the base Repository, not on
                // this method.
                return FindOne(
                    selectionFactory,
                    new GetTrackingProcessByTrackingProcessIDFactory(),
                    trackingProcessIDField);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            
            // Needed only to satisfy the compiler; HandleSqlException never returns normally.
            return new BusinessEntities.TrackingProcess();
        }
        
        /// <summary>
        /// Adds a new TrackingProcess.
        /// </summary>
        /// <param name="trackingProcess">TrackingProcess to be added.</param>
        public void Add(BusinessEntities.TrackingProcess trackingProcess)
        {
            TrackingProcessInsertFactory insertFactory =
                new TrackingProcessInsertFactory();

            try
            {
                // Calls the base Add overload that takes a factory; the new identity is set onto
                // the entity through SetNewID.
                Add(insertFactory, trackingProcess);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, insertFactory);
            }
        }

        /// <summary>
        /// Removes an existing TrackingProcess.
        /// </summary>
        /// <param name="trackingProcessID">TrackingProcess Identity</param>
        public void Remove(int trackingProcessID)
        {
            IDeleteFactory<int> deleteFactory =
                new TrackingProcessDeleteFactory();

            try
            {
                Remove(deleteFactory, trackingProcessID);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, deleteFactory);
            }
        }
        
        /// <summary>
        /// Persists a modified TrackingProcess.
        /// </summary>
        /// <param name="trackingProcess">TrackingProcess to be persisted.</param>
        public void Save(BusinessEntities.TrackingProcess trackingProcess)
        {
            TrackingProcessUpdateFactory updateFactory =
                new TrackingProcessUpdateFactory();

            try
            {
                // The catch uses this factory to map any reported parameter name to an entity
                // property.
                Save(updateFactory, trackingProcess);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, updateFactory);
            }
        }

        /// <summary>
        /// Returns all business entities.
        /// </summary>
        /// <param name="trackingProcessID"> Tracking Process identity.</param>
        /// <param name="trackingProcessName"> Tracking Process Name.</param>
        /// <param name="processTypeID"> Process type identity.</param>
        /// <param name="currentPage"> Current page.</param>
        /// <param name="pageSize"> Page size.</param>
        /// <param name="sortBy"> Sort field.</param>
        /// <returns>A list of business entities.</returns>
        public List<BusinessEntities.TrackingProcess> GetTrackingProcessSearch(Nullable<int> trackingProcessID, string trackingProcessName, Nullable<int> processTypeID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            ISelectionFactory<GetTrackingProcessSearchIdentity> selectionFactory =
                new GetTrackingProcessSearchSelectionFactory();

            try
            {
                GetTrackingProcessSearchIdentity getTrackingProcessSearchIdentity =
                    new GetTrackingProcessSearchIdentity(trackingProcessID, trackingProcessName, processTypeID, currentPage, pageSize, sortBy);

                // Search rows are read with the same row factory as GetAllFromTrackingProcess, so
                // both result sets need matching columns.
                return Find(
                    selectionFactory,
                    new GetAllFromTrackingProcessFactory(),
                    getTrackingProcessSearchIdentity);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }

            return new List<BusinessEntities.TrackingProcess>();
        }

        /// <summary>
        /// Handles the database exceptions.
        /// </summary>
        /// <param name="mapper">The db mapper.</param>
        /// <param name="ex">SqlException instance</param>
        private void HandleSqlException(
            SqlException ex,
            IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives to user-raised errors; State then chooses
            // the exception type.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // Validation exception number.
                        // The message must look like "paramName:text"; without a colon, strings[1]
                        // throws IndexOutOfRangeException. For example "processTypeID:Required"
                        // becomes the ProcessTypeID property with the text "Required".
                        string[] strings = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(strings[0]),
                            strings[1],
                            ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency exception number.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // All other numbers and states become a general failure; this method never returns
            // normally.
            throw new RepositoryFailureException(ex);
        }
    }
}
