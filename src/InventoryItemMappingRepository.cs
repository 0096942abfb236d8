/*
 * Exposes reads, search, insert, update and delete for InventoryItemMapping over named stored
 * procedures, pairing a command-building factory with the generic Repository base. Each public
 * method creates its factories and calls the base Find, FindOne, Add, Save or Remove. It catches
 * only SqlException, which HandleSqlException turns into a repository exception, using the same
 * factory as the parameter-name mapper. Other exception types propagate unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class InventoryItemMappingRepository : Repository<InventoryItemMapping>
	{
		/// <summary>
		/// The database name is handed to the base Repository unchanged.
		/// </summary>
		public InventoryItemMappingRepository(string databaseName) : base(databaseName)
		{
		}

		public List<InventoryItemMapping> GetAllFromInventoryItemMapping()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromInventoryItemMappingSelectionFactory();
			try
			{
				// An empty NullableIdentity satisfies the selection factory's argument type, since
				// the get-all selection takes no filters.
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromInventoryItemMappingFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<InventoryItemMapping>();
		}

		public InventoryItemMapping GetInventoryItemMappingByInventoryItemMappingID(int InventoryItemMappingIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetInventoryItemMappingByInventoryItemMappingIDSelectionFactory();
            try
			{
				return FindOne(selectionFactory, new GetInventoryItemMappingByInventoryItemMappingIDFactory(), InventoryItemMappingIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new InventoryItemMapping();
		}

		public List<InventoryItemMapping> GetInventoryItemMappingSearch(int? inventoryItemMappingID, int? itemID, string mappingType, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetInventoryItemMappingSearchIdentity> selectionFactory = new GetInventoryItemMappingSearchSelectionFactory();
            try
            {
                // Search arguments are bundled unchanged into the identity; paging and sort values
                // are interpreted by the procedure.
                GetInventoryItemMappingSearchIdentity identity = new GetInventoryItemMappingSearchIdentity(inventoryItemMappingID, itemID, mappingType, flags, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetInventoryItemMappingSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<InventoryItemMapping>();
        }
		
		public void Add(InventoryItemMapping inventoryItemMapping)
		{
			InventoryItemMappingInsertFactory inventoryItemMappingInsertFactory = new InventoryItemMappingInsertFactory();
			try
			{
				// With two arguments, this call resolves to the base Add overload that takes an
				// insert factory, not to this method.
				Add(inventoryItemMappingInsertFactory, inventoryItemMapping);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, inventoryItemMappingInsertFactory);
			}
		}

		public void Remove(int InventoryItemMappingID)
		{
			IDeleteFactory<int> inventoryItemMappingDeleteFactory = new InventoryItemMappingDeleteFactory();
			try
			{
				Remove(inventoryItemMappingDeleteFactory, InventoryItemMappingID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, inventoryItemMappingDeleteFactory);
			}
		}

		public void Save(InventoryItemMapping inventoryItemMapping)
		{
			InventoryItemMappingUpdateFactory inventoryItemMappingUpdateFactory = new InventoryItemMappingUpdateFactory();
			try
			{
				Save(inventoryItemMappingUpdateFactory, inventoryItemMapping);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, inventoryItemMappingUpdateFactory);
			}
		}

		/// <summary>
		/// Every path throws, so a caught SqlException always leaves the public method as one of
		/// three repository exceptions.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
				case SQLServer.ErrorCodes.ValidationError:
				{
                    // The first error message must read like "itemID:must be set". The text before
                    // the first colon is mapped through the factory (here to "ItemID"), and the
                    // text between the first and second colon becomes the message. A message with
                    // no colon fails on array[1], and an unknown name makes the mapper throw
                    // ArgumentException in place of the validation exception.
                    string[] array = ex.Errors[0].Message.Split(new char[] { ':' });
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(array[0]), array[1], ex);
				}
				case SQLServer.ErrorCodes.ConcurrencyViolationError:
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
