using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides all functionality for the application to work with the CostItemCategory entity.
    /// </summary>
    public sealed class CostItemCategoryRepository : Repository<CostItemCategory>
    {
        /// <summary>
        /// Constructs a CostItemCategoryRepository for the named database.
        /// </summary>
        public CostItemCategoryRepository(String databaseName) : base(databaseName)
        {
        }
        
        /// <summary>
        /// Gets all instances of the CostItemCategory entity.
        /// </summary>
        /// <returns>Returns a List&lt;CostItemCategory&gt; containing all instances of the entity.</returns>
        public List<CostItemCategory> GetAllFromCostItemCategory()
        {
            // The factories are made outside the try so the catch can pass the selection factory
            // on as the name mapper.
            ISelectionFactory<NullableIdentity> getAllFromCostItemCategorySelectionFactory = new GetAllFromCostItemCategorySelectionFactory();
            IDomainObjectFactory<CostItemCategory> getAllFromCostItemCategoryFactory = new GetAllFromCostItemCategoryFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // No extra data is needed beyond the empty identity, so the last argument is null.
                return Find(getAllFromCostItemCategorySelectionFactory, getAllFromCostItemCategoryFactory, nullableIdentity, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // HandleSqlException always throws, so the empty list below is returned only if
                // that changes.
                this.HandleSqlException(ex, getAllFromCostItemCategorySelectionFactory);
            }
            return new List<CostItemCategory>();
        }

        /// <summary>
        /// Gets the instance of the CostItemCategory entity with the specified key.
        /// </summary>
        /// <param name="costItemCategoryIDField">The key identifying the CostItemCategory entity to get.</param>
        /// <returns>Returns the CostItemCategory with the specified key.</returns>
        public CostItemCategory GetCostItemCategoryByCostItemCategoryID(int costItemCategoryIDField)
        {
            ISelectionFactory<int> getCostItemCategoryByCostItemCategoryIDSelectionFactory = new GetCostItemCategoryByCostItemCategoryIDSelectionFactory();
            IDomainObjectFactory<CostItemCategory> getCostItemCategoryByCostItemCategoryIDFactory = new GetCostItemCategoryByCostItemCategoryIDFactory();

            try
            {
                // FindOne runs the keyed selection and builds the result with the factory above.
                return FindOne(getCostItemCategoryByCostItemCategoryIDSelectionFactory, getCostItemCategoryByCostItemCategoryIDFactory, costItemCategoryIDField, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Always throws; the new instance below is only reached if that changes.
                this.HandleSqlException(ex, getCostItemCategoryByCostItemCategoryIDSelectionFactory);
            }
            return new CostItemCategory();
        }
        

        /// <summary>
        /// Gets all instances of the CostItemCategory entity with the specified parameters.
        /// </summary>
        /// <returns>Returns a List&lt;CostItemCategory&gt; containing all instances of the entity.</returns>
        public List<CostItemCategory> GetCostItemCategorySearch(Nullable<int> costItemCategoryID, String costItemCategoryCode, String costItemCategoryDesc, Nullable<Boolean> active, Nullable<int> flags, Nullable<int> flagsOperator, Nullable<int> currentPage, Nullable<int> pageSize, String sortBy)
        {
            ISelectionFactory<GetCostItemCategorySearchIdentity> getCostItemCategorySearchSelectionFactory = new GetCostItemCategorySearchSelectionFactory();
            IDomainObjectFactory<CostItemCategory> getCostItemCategorySearchFactory = new GetCostItemCategorySearchFactory();

            try
            {
                // All search arguments go through unchanged; nulls become database nulls, and the
                // procedure decides how they filter, page and sort.
                GetCostItemCategorySearchIdentity costItemCategorySearch = new GetCostItemCategorySearchIdentity(costItemCategoryID, costItemCategoryCode, costItemCategoryDesc, active, flags, flagsOperator, currentPage, pageSize, sortBy);
                return Find(getCostItemCategorySearchSelectionFactory, getCostItemCategorySearchFactory, costItemCategorySearch, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, getCostItemCategorySearchSelectionFactory);
            }
            return new List<CostItemCategory>();
        }

        /// <summary>
        /// Adds an instance of the CostItemCategory entity to the database.
        /// </summary>
        /// <param name="costItemCategory">The CostItemCategory instance to be added.</param>
        public void Add(CostItemCategory costItemCategory)
        {
            CostItemCategoryInsertFactory costItemCategoryInsertFactory = new CostItemCategoryInsertFactory();

            try
            {
                // The insert factory also sets the new key on costItemCategory once the insert
                // succeeds.
                base.Add(costItemCategoryInsertFactory, costItemCategory, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The insert factory maps the parameter name in any validation error to the entity
                // property.
                this.HandleSqlException(ex, costItemCategoryInsertFactory);
            }
        }
        
        /// <summary>
        /// Removes an instance of the CostItemCategory entity from the database.
        /// </summary>
        /// <param name="costItemCategoryID">The key of the CostItemCategory instance to be removed.</param>
        public void Remove(int costItemCategoryID)
        {
            IDeleteFactory<int> costItemCategoryDeleteFactory = new CostItemCategoryDeleteFactory();

            try
            {
                // The delete factory accepts only the capitalised key name in validation errors.
                base.Remove(costItemCategoryDeleteFactory, costItemCategoryID, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, costItemCategoryDeleteFactory);
            }
        }

        /// <summary>
        /// Saves changes to a CostItemCategory instance to the database.
        /// </summary>
        /// <param name="costItemCategory">The CostItemCategory instance to be saved.</param>
        public void Save(CostItemCategory costItemCategory)
        {
            CostItemCategoryUpdateFactory costItemCategoryUpdateFactory = new CostItemCategoryUpdateFactory();

            try
            {
                // The update factory sends every property, so the caller must load the full entity
                // before saving; a null property is written as a database null.
                base.Save(costItemCategoryUpdateFactory, costItemCategory, null);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, costItemCategoryUpdateFactory);
            }
        }

        /// <summary>
        /// Turns a SqlException into a repository exception and never returns. Error number 50000
        /// is the number SQL Server gives a RAISERROR with a message text; its state tells the
        /// kind: 1 for validation, 2 for concurrency, anything else a general failure.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message has the form "parameter:message", for example
                        // "active:Required" gives the property from the mapper and the text
                        // "Required". With no colon, the index below throws
                        // IndexOutOfRangeException, and an unknown name throws ArgumentException
                        // from the mapper.
                        String[] dbAndBusientityProperty = ex.Errors[0].Message.Split(':');

                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(dbAndBusientityProperty[0]), dbAndBusientityProperty[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for any other error number, or for 50000 with a state other than 1 or 2.
            throw new RepositoryFailureException( ex);
        }
    }
}
