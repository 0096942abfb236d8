using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides a strongly-typed repository for
    /// performing CRUD operations on the <see cref="StorageMaterialType"/> entity.
    /// </summary>
    public sealed class StorageMaterialTypeRepository : Repository<StorageMaterialType>
    {
        #region Fields

        private readonly string databaseName;

        #endregion

        #region Constructors

        /// <summary>
        /// Instanciates a new instance of the <see cref="StorageMaterialTypeRepository"/>.
        /// </summary>
        /// <param name="databaseName">The database name.</param>
        public StorageMaterialTypeRepository(String databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        #endregion

        #region GetAllFromStorageMaterialType

        /// <summary>
        /// Gets all the StorageMaterialType objects.
        /// </summary>
        /// <returns>A list of StorageMaterialType object.</returns>
        public List<StorageMaterialType> GetAllFromStorageMaterialType()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromStorageMaterialTypeSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // The all-rows procedure takes no parameters, so an empty NullableIdentity is
                // passed as the selection key.
                return Find(factory, new GetAllFromStorageMaterialTypeFactory(),
                                     nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the empty list below is only there to
                // satisfy the compiler.
                HandleSqlException(ex, factory);
            }

            return new List<StorageMaterialType>();
        }

        #endregion

        #region GetStorageMaterialTypeByStorageMaterialTypeID

        /// <summary>
        /// Gets a StorageMaterialType object.
        /// </summary>
        /// <param name="storageActionIDField">The storage material type identifier.</param>
        /// <returns>a StorageMaterialType object.</returns>
        public StorageMaterialType GetStorageMaterialTypeByStorageMaterialTypeID(int storageActionIDField)
        {
            ISelectionFactory<int> factory = new GetStorageMaterialTypeByStorageMaterialTypeIDSelectionFactory();

            try
            {
                return FindOne(factory, new GetStorageMaterialTypeByStorageMaterialTypeIDFactory(),
                                        storageActionIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // Not reached, because HandleSqlException always throws; a lookup never falls back to
            // an empty entity after a SQL error.
            return new StorageMaterialType();
        }

        #endregion

        #region GetStorageMaterialTypeSearch

        /// <summary>
        /// Gets all storage material types that satisfy the specified criteria.
        /// </summary>
        /// <param name="active">The active state to search on.</param>
        /// <param name="flags">The flags to search on.</param>
        /// <param name="flagsOperator">The flags operator to search on.</param>
        /// <param name="storageActionName">The storageActionName to search on.</param>
        /// <param name="location">The location to search on.</param>
        /// <param name="currentPage">The current page to search on.</param>
        /// <param name="pageSize">The page size to search on.</param>
        /// <param name="sortBy">The sortBy to search on.</param>
        /// <returns>A list of StorageMaterialType object.</returns>
        public List<StorageMaterialType> GetStorageMaterialTypeSearch(bool? active,
                                                                      int? flags, int? flagsOperator, string storageActionName, int? location, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetStorageMaterialTypeSearchIdentity> factory = new GetStorageMaterialTypeSearchSelectionFactory();
            try
            {
                // Every criterion is nullable and is handed to the search procedure as given,
                // paging values included.
                GetStorageMaterialTypeSearchIdentity GetStorageMaterialTypeSearchIdentity = new GetStorageMaterialTypeSearchIdentity(active, flags, flagsOperator, storageActionName, location, currentPage, pageSize, sortBy);
                return Find(factory, new GetStorageMaterialTypeSearchFactory(),
                                     GetStorageMaterialTypeSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<StorageMaterialType>();
        }

        #endregion

        #region Add

        /// <summary>
        /// Adds the specified storage material type.
        /// </summary>
        /// <param name="storageAction">The storage material type.</param>
        public void Add(StorageMaterialType storageAction)
        {
            StorageMaterialTypeInsertFactory factory = new StorageMaterialTypeInsertFactory();

            try
            {
                // A failure in the insert surfaces as a typed repository exception, never as a raw
                // SqlException.
                Add(factory, storageAction, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion

        #region Remove

        /// <summary>
        /// Removes the specified storage material type identifier.
        /// </summary>
        /// <param name="storageActionID">The storage material type identifier.</param>
        public void Remove(int storageActionID)
        {
            IDeleteFactory<int> factory = new StorageMaterialTypeDeleteFactory();

            try
            {
                Remove(factory, storageActionID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the specified storage material type.
        /// </summary>
        /// <param name="storageAction">The storage material type.</param>
        public void Save(StorageMaterialType storageAction)
        {
            StorageMaterialTypeUpdateFactory factory = new StorageMaterialTypeUpdateFactory();

            try
            {
                Save(factory, storageAction, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion

        #region HandleSqlException

        /// <summary>
        /// The factory doubles as the name mapper, so each operation reports validation errors with
        /// its own parameter names.
        /// </summary>
        void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // ValidationException
                        // The first error message is expected as "parameter:message", for example
                        // "flags:must be positive" gives the parameter "flags" and the text "must
                        // be positive".
                        String[] validationTokens = ex.Errors[0].Message.Split(':');
                        // The mapper turns the stored procedure parameter name into the entity
                        // property name, so the validation error points at a property the caller
                        // knows.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(validationTokens[0]), validationTokens[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // ConcurrencyViolationException
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Any other SQL error, including number 50000 with a State other than 1 or 2, becomes
            // a general repository failure that wraps the original exception.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
