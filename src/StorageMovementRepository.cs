using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides a strongly-typed repository for
    /// performing CRUD operations on the <see cref="StorageMovement"/> entity.
    /// </summary>
    public sealed class StorageMovementRepository : Repository<StorageMovement>
    {
        #region Fields

        private readonly String databaseName;

        #endregion

        #region Constructors

        /// <summary>
        /// Instanciates a new instance of the <see cref="StorageMovementRepository"/> class using the supplied
        /// database name.
        /// </summary>
        /// <param name="databaseName">The database name.</param>
        public StorageMovementRepository(String databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region GetStorageMovementByStorageMovementID

        /// <summary>
        /// Gets a StorageMovement object.
        /// </summary>
        /// <param name="storageMovementIDField">The storage movement identifier.</param>
        /// <returns>a StorageMovement object.</returns>
        public StorageMovement GetStorageMovementByStorageMovementID(int storageMovementIDField)
        {
            // The same factory is both the command builder and the name mapper for validation
            // errors.
            ISelectionFactory<int> factory = new GetStorageMovementByStorageMovementIDSelectionFactory();

            try
            {
                // Reuses the all-rows row factory, so a lookup by identifier reads the same
                // columns as the full list.
                return FindOne(factory, new GetAllFromStorageMovementFactory(),
                                        storageMovementIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // Not reached, because HandleSqlException always throws after a SQL error.
            return new StorageMovement();
        }

        #endregion

        #region GetAllFromStorageMovement

        /// <summary>
        /// Returns every storage movement; a SQL error is turned into a typed repository exception.
        /// </summary>
        public List<StorageMovement> GetAllFromStorageMovement()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromStorageMovementSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(factory, new GetAllFromStorageMovementFactory(),
                                     nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<StorageMovement>();
        }

        #endregion

        #region Add

        /// <summary>
        /// Adds the specified storage movement.
        /// </summary>
        /// <param name="storageMovement">The storage movement.</param>
        public void Add(StorageMovement storageMovement)
        {
            StorageMovementInsertFactory factory = new StorageMovementInsertFactory();

            try
            {
                // After a successful insert, the new identifier is copied back onto the given
                // entity by the factory's SetNewID.
                Add(factory, storageMovement, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion

        #region Remove

        /// <summary>
        /// Removes the specified storage movement identifier.
        /// </summary>
        /// <param name="storageMovementID">The storage movement identifier.</param>
        public void Remove(int storageMovementID)
        {
            IDeleteFactory<int> factory = new StorageMovementDeleteFactory();

            try
            {
                Remove(factory, storageMovementID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the specified storage movement.
        /// </summary>
        /// <param name="storageMovement">The storage movement.</param>
        public void Save(StorageMovement storageMovement)
        {
            StorageMovementUpdateFactory factory = new StorageMovementUpdateFactory();

            try
            {
                Save(factory, storageMovement, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion

        #region GetStorageMovementSearch

        /// <summary>
        /// Gets the storage movements that satisfy the specified criteria.
        /// </summary>  
        /// <param name="storageMovementID">The identifier of the storage movement.</param>
        /// <param name="recordID">The identifier of the Record.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        /// <returns>The found record.</returns>
        public List<StorageMovement> GetStorageMovementSearch(int? storageMovementID, long? recordID,
                                                            int? currentPage, int? pageSize,
                                                            string sortBy)
        {
            ISelectionFactory<GetStorageMovementSearchIdentity> factory = new GetStorageMovementSearchSelectionFactory();
            try
            {
                GetStorageMovementSearchIdentity getStorageMovementSearchIdentity = new GetStorageMovementSearchIdentity(storageMovementID, recordID, currentPage, pageSize, sortBy);
                // Search results are built with the same row factory as the full list, so the
                // procedure must return the same columns.
                return Find(factory, new GetAllFromStorageMovementFactory(),
                                     getStorageMovementSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<StorageMovement>();
        }

        #endregion

        #region HandleSqlException

        void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors raised with number 50000 are translated; State 1 means a validation
            // error and State 2 a concurrency conflict.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // ValidationException
                        // The first error message is expected as "parameter:message", for example
                        // "recordID:required" gives the parameter "recordID" and the text
                        // "required".
                        String[] validationTokens = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(validationTokens[0]), validationTokens[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // ConcurrencyViolationException
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every SQL error not matched above becomes a general failure, and this method always
            // throws.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
