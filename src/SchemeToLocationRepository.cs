using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository type that enables finding SchemeToLocations and persisting changes to SchemeToLocations to and from the database.
    /// </summary>
    public sealed class SchemeToLocationRepository : Repository<SchemeToLocation>
    {
        #region Constructors
        /// <summary>
        ///     Constructor for the SchemeToLocationRepositoryClass ...
        /// </summary>
        /// <param name="databaseName">The database name for this SchemeToLocation.</param>
        public SchemeToLocationRepository(string databaseName) : base(databaseName) { }
        #endregion

        #region Load Operation/s
        /// <summary>
        /// Loads the SchemeToLocationCollection associated with the supplied search criteria.
        /// </summary>
        /// <returns>A collection of type List{SchemeToLocation} based on the given supplied nullable identity.</returns>
        public List<SchemeToLocation> GetAllFromSchemeToLocation()
        {
            var selectionFactory = new GetAllFromSchemeToLocationSelectionFactory();
            try
            {
                // The all-rows procedure takes no arguments, so an empty NullableIdentity is
                // passed only to fit the Find signature.
                var identity = new NullableIdentity { };
                return Find(selectionFactory, new GetAllFromSchemeToLocationFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException always throws, so this empty list is only here to satisfy the
            // compiler's return rule.
            return new List<SchemeToLocation>();
        }
        #endregion

        #region Query Operation/s
        /// <summary>
        /// Looks up a single link by its key through the matching selection factory; database
        /// errors are turned into repository exceptions.
        /// </summary>
        public SchemeToLocation GetSchemeToLocationBySchemeToLocationID(Int32 SchemeToLocationIDField)
        {
            var selectionFactory = new GetSchemeToLocationBySchemeToLocationIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetSchemeToLocationBySchemeToLocationIDFactory(), SchemeToLocationIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Reached only when HandleSqlException returns, and it always throws, so this empty
            // entity is never handed back in practice.
            return new SchemeToLocation();
        }

        /// <summary>
        /// Loads the SchemeToLocationCollection associated with the supplied search criteria.
        /// </summary>
        /// <param name="schemeToLocationID">schemeToLocationID as a Nullable Int32 value.</param>
        /// <param name="schemeID">schemeID as a Nullable Int32 value.</param>
        /// <param name="locationID">locationID as a Nullable Int32 value.</param>
        /// <param name="flag">flag as a Nullable Int32 value.</param>
        /// <param name="currentPage">currentPage as a Nullable Int32 value.</param>
        /// <param name="pageSize">pageSize as a Nullable Int32 value.</param>
        /// <param name="sortBy">sortBy as a valid string type value.</param>
        /// <returns>A collection of type List{SchemeToLocation} based on the given supplied criteria.</returns>
        public List<SchemeToLocation> GetSchemeToLocationSearch(Int32? schemeToLocationID, Int32? schemeID, Int32? locationID, Int32? flag, Int32? currentPage,
                                                                        Int32? pageSize, String sortBy)
        {
            // The factory is created before the try block so the catch can use it to map parameter
            // names in validation errors.
            var selectionFactory = new GetSchemeToLocationSearchSelectionFactory();
            try
            {
                // Any criterion left null is still sent as a parameter, and the stored procedure
                // decides how a null filter behaves.
                var identity = new GetSchemeToLocationSearchIdentity(schemeToLocationID, schemeID, locationID, flag, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetSchemeToLocationSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<SchemeToLocation>();
        }
        #endregion Query Operation/s
        #region Persistence Operation/s
        /// <summary>
        /// Inserts a new link; a failed insert surfaces as one of the repository exceptions, never
        /// as a raw SqlException.
        /// </summary>
        public void Add(SchemeToLocation schemeToLocation)
        {
            var insertFactory = new SchemeToLocationInsertFactory();
            try
            {
                Add(insertFactory, schemeToLocation);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Deletes by key only, so the caller needs no loaded entity to remove a link.
        /// </summary>
        public void Remove(Int32 SchemeToLocationID)
        {
            var deleteFactory = new SchemeToLocationDeleteFactory();
            try
            {
                base.Remove(deleteFactory, SchemeToLocationID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Sends the whole entity to the update procedure; every mapped column is written, not only
        /// the changed ones.
        /// </summary>
        public void Save(SchemeToLocation schemeToLocation)
        {
            var updateFactory = new SchemeToLocationUpdateFactory();
            try
            {
                Save(updateFactory, schemeToLocation);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        #endregion Persistence Operation/s

        /// <summary>
        /// Handles and throws exception.  Note that handling of exception is done in order of expertise of the class.
        /// </summary>
        /// <param name="ex">SQL exception raised by the database.</param>
        /// <param name="mapper">name mapper.</param>
        /// <exception cref="RepositoryValidationException">thrown if the exception is brought about by input validation</exception>
        /// <exception cref="ConcurrencyViolationException">thrown if the exception is brought about by a concurrent operation</exception>
        /// <exception cref="RepositoryFailureException">thrown for any other database error</exception>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is what SQL Server gives to a RAISERROR with a message text, so
            // only errors raised on purpose by the procedures get past this test.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    // State 1 carries a message of the form "parameter:text", for example
                    // "schemeID:must exist", which splits into the parameter name and the message
                    // shown to the user.
                    case SQLServer.ErrorCodes.ValidationError:
                        // we present the message and value directly for validation errors
                        string[] parameters = ex.Errors[0].Message.Split(':');
                        // A message with no colon leaves parameters one element long, and reading
                        // parameters[1] then throws IndexOutOfRangeException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameters[0]), parameters[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // we present the SqlException message
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // Any other state of error 50000 falls through to the general failure below.
                    default: break;
                }
            }
            // serious error, re raise to be sunk by top level handler
            throw new RepositoryFailureException(ex);
        }
    }
}
