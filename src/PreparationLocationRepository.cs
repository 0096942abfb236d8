/*
 * Gives callers the PreparationLocation reads and changes as methods, each built from a command
 * factory and the matching operation of the base Repository. Unlike the PrepLog repository, each
 * read uses its own row factory. Every method catches SqlException and passes it, with the factory
 * that built the command, to HandleSqlException. That method rethrows it as a repository
 * exception, and its validation case uses the factory to name the property.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class PreparationLocationRepository : Repository<PreparationLocation>
    {
        #region Data Members

        /// <summary>
        /// Holds the name that is also passed to the base constructor.
        /// </summary>
        string databaseName;

        #endregion

        #region Constructors

        public PreparationLocationRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region Repository<PreparationLocation> Members

        public List<PreparationLocation> GetAllFromPreparationLocation()
        {
            ISelectionFactory<NullableIdentity> selection = new GetAllFromPreparationLocationSelectionFactory();
            try
            {
                // The all-rows procedure needs no arguments; the empty identity only fills the
                // generic parameter.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selection, new GetAllFromPreparationLocationFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            // Needed for the compiler. HandleSqlException throws on every path, so a failed query
            // never returns this empty list.
            return new List<PreparationLocation>();
        }

        public PreparationLocation GetPreparationLocationByLocationID(int locationIDField)
        {
            ISelectionFactory<int> selection = new GetPreparationLocationByLocationIDSelectionFactory();
            try
            {
                return FindOne(selection, new GetPreparationLocationByLocationIDFactory(), locationIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            // For the same reason, a failed lookup throws rather than returning this empty
            // PreparationLocation.
            return new PreparationLocation();
        }

        public PreparationLocation GetPreparationLocationByPreparationLocationID(int preparationLocationIDField)
        {
            ISelectionFactory<int> selection = new GetPreparationLocationByPreparationLocationIDSelectionFactory();
            try
            {
                return FindOne(selection, new GetPreparationLocationByPreparationLocationIDFactory(), preparationLocationIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            return new PreparationLocation();
        }

        public List<PreparationLocation> GetPreparationLocationSearch(bool? active, int? locationID, string preparationLocationName, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetPreparationLocationSearchIdentity> selection = new GetPreparationLocationSearchSelectionFactory();
            try
            {
                // Bundles the six search arguments, including paging and sort order, into one
                // identity. The selection factory sends each one as a stored-procedure parameter,
                // nulls included.
                GetPreparationLocationSearchIdentity getPreparationLocationSearchIdentity = 
                    new GetPreparationLocationSearchIdentity(active, locationID, preparationLocationName, currentPage, pageSize, sortBy);
                // GetPreparationLocationSearchFactory reads eight named columns from each row, so
                // the search procedure must return all of them.
                return Find(selection, new GetPreparationLocationSearchFactory(), getPreparationLocationSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selection);
            }
            return new List<PreparationLocation>();
        }

        public void Add(PreparationLocation preparationLocation)
        {
            PreparationLocationInsertFactory insertFactory = new PreparationLocationInsertFactory();
            try
            {
                // Binds to the base two-argument Add, not to this method.
                Add(insertFactory, preparationLocation);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        public void Remove(int preparationLocationID)
        {
            IDeleteFactory<int> deleteFactory = new PreparationLocationDeleteFactory();
            try
            {
                Remove(deleteFactory, preparationLocationID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        public void Save(PreparationLocation preparationLocation)
        {
            PreparationLocationUpdateFactory updateFactory = new PreparationLocationUpdateFactory();
            try
            {
                Save(updateFactory, preparationLocation);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Throws on every path. A RAISERROR in the validation state becomes
        /// RepositoryValidationException, one in the concurrency state becomes
        /// ConcurrencyViolationException, and any other error becomes RepositoryFailureException.
        /// </summary>
        void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // Raised by RAISERROR
            {
                switch (ex.State) // Custom RAISERROR states for Validation Exception (1) and Concurrency Exception (2)
                {
                    case SQLServer.ErrorCodes.ValidationError: // Validation failed at Database level
                        // Expects the first error message as "parameter:text". For example,
                        // "locationID:required" gives "LocationID" from the insert or update
                        // mapper and "required" as the message. A message without a colon has no
                        // second element to read.
                        string[] dbParameter = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(dbParameter[0]), dbParameter[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency exception
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
