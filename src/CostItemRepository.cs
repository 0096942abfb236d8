/*
 * Gives callers CostItem reads and writes on top of the generic Repository base. For each
 * operation it pairs a command-building factory with, for reads, a row-to-object factory, and
 * hands them to the inherited Find, FindOne, Add, Remove or Save. Any SqlException goes to
 * HandleSqlException along with the command factory, which also acts as the name mapper. Errors
 * raised by the stored procedures are therefore rethrown as repository exceptions that name
 * CostItem properties rather than procedure parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class CostItemRepository : Repository<CostItem>
    {
        /// <summary>
        /// The database name is only forwarded to the base Repository; this class keeps no state of
        /// its own.
        /// </summary>
        public CostItemRepository(string databaseName) : base(databaseName) {}

        #region Select methods

		/// <summary>
		/// Runs the parameterless listing procedure. The NullableIdentity argument only fills the
		/// generic selection signature, since GetAllFromCostItemSelectionFactory ignores it.
		/// </summary>
		public List<CostItem> GetAllFromCostItem()
        {
            // Declared outside the try so the catch block can pass this same factory to
            // HandleSqlException as the mapper for error parameter names.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromCostItemSelectionFactory();
            try
            {
                return Find(factory, new GetAllFromCostItemFactory(), new NullableIdentity(), null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // HandleSqlException throws on every path, so this return is never reached; it is here
            // because the compiler cannot see that and requires a value.
            return new List<CostItem>();
        }


		public CostItem GetCostItemByCostItemID(int costItemIDField)
        {
            ISelectionFactory<int> factory = new GetCostItemByCostItemIDSelectionFactory();
            try
            {
                // The integer ID is the selection identity itself;
                // GetCostItemByCostItemIDSelectionFactory sends it as the costItemID parameter.
                return FindOne(factory, new GetCostItemByCostItemIDFactory(), costItemIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // Unreachable in the same way as the list fallback: the catch always rethrows, so no
            // empty CostItem comes back from here.
            return new CostItem();
        }


		/// <summary>
		/// Packs the eleven filter, paging and sort arguments into one GetCostItemSearchIdentity,
		/// because the selection factory takes a single identity object; null arguments are passed
		/// along unchanged.
		/// </summary>
		public List<CostItem> GetCostItemSearch(Nullable<int> flags, Nullable<int> costItemID, Nullable<int> locationID, Nullable<int> costItemCategoryID, Nullable<int> costItemUnitID, string costCode, string costDesc, Nullable<bool> active, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            ISelectionFactory<GetCostItemSearchIdentity> factory = new GetCostItemSearchSelectionFactory();
            try
            {
                return Find(factory, new GetCostItemSearchFactory(), new GetCostItemSearchIdentity(flags, costItemID, locationID, costItemCategoryID, costItemUnitID, costCode, costDesc, active, currentPage, pageSize, sortBy), null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<CostItem>();
        }

		#endregion

        #region Insert method

        /// <summary>
        /// Inserts through the base Add with CostItemInsertFactory; that factory is also passed as
        /// the mapper, so it must implement IDbToBusinessEntityNameMapper for this to compile.
        /// </summary>
        public void Add(CostItem costItem)
        {
            CostItemInsertFactory factory = new CostItemInsertFactory();
            try
            {
                Add(factory, costItem, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion

        #region Delete method

        /// <summary>
        /// Deletes by ID through the base Remove; errors are translated the same way as for the
        /// other operations.
        /// </summary>
        public void Remove(int costItemID)
        {
            IDeleteFactory<int> factory = new CostItemDeleteFactory();
            try
            {
                Remove(factory, costItemID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion

        #region Update method

        /// <summary>
        /// Updates through the base Save using CostItemUpdateFactory, whose parameter names are
        /// what a validation error from the update procedure refers to.
        /// </summary>
        public void Save(CostItem costItem)
        {
            CostItemUpdateFactory factory = new CostItemUpdateFactory();
            try
            {
                Save(factory, costItem, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Turns a SqlException into a repository exception and never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors (Number equal to SqlUserRaisedError) are sorted by State;
            // every other SQL error becomes a RepositoryFailureException below.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is expected as parameter:text. For example
                        // 'costCode:Code already exists' splits into 'costCode', which the update
                        // mapper turns into 'CostCode', and 'Code already exists'; text after a
                        // second colon is dropped. A name the mapper does not know throws
                        // ArgumentException instead.
                        var message = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violations keep the full SQL message without splitting it.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        throw new RepositoryFailureException(ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
