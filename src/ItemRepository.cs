using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Instances of this class will be used to exchange
    /// <cref see="Item"/> objects
    ///  with some backing data store.
    /// </summary>
	public sealed class ItemRepository : Repository<Item>
	{
	   /// <summary>
	   /// databaseName selects the configured database connection used by the base Repository.
	   /// </summary>
	   public ItemRepository(string databaseName) : base(databaseName) {}	
	
        /// <summary>
        /// Finds one or more items that match the desired criteria.
        /// </summary>
		public List<Item> GetAllFromItem()
		{
			// The factory is created outside the try block so the catch handler can use it as the
			// name mapper.
			ISelectionFactory<NullableIdentity> factory = new GetAllFromItemSelectionFactory();

			try
			{
				NullableIdentity emptyIdentity = new NullableIdentity();

				return Find<NullableIdentity>(factory, new GetAllFromItemFactory(), emptyIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			// Reached only if HandleSqlException returns, but that method always throws, so this
			// default is never reached in practice.
			return new List<Item>();
		}
        /// <summary>
        /// Finds the item with the given ID.
        /// </summary>
        /// <param name="ItemIDField"></param>
		public Item GetItemByItemID(System.Int32 ItemIDField)
		{
			ISelectionFactory<System.Int32> factory = new GetItemByItemIDSelectionFactory();

			try
			{
				return FindOne<System.Int32>(factory, new GetItemByItemIDFactory(), ItemIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			// Like the other fallbacks, this is unreachable after HandleSqlException, because
			// every path through it throws.
			return new Item();
		}
        /// <summary>
        /// Finds one or more items that match the desired criteria.
        /// </summary>
		public List<Item> GetItemSearch(string itemCode, string description, bool? active, string type, string subType, string manufacturer, decimal? defaultCost, int? defaultCurrencyID, int? defaultQuantity, int? defaultVendorID, string defaultStorageLocation, int? defaultUnitID, int? thresholdMinQty, int? thresholdMaxQty, string barcode, bool? enableInventory, int? locationID, short? divisionID, string belongsTo, string recordID, int? flags, int? defaultStorageItemID, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetItemSearchIdentity> factory = new GetItemSearchSelectionFactory();

			try
			{
				GetItemSearchIdentity searchIdentity = new GetItemSearchIdentity(itemCode, description, active, type, subType, manufacturer, defaultCost, defaultCurrencyID, defaultQuantity, defaultVendorID, defaultStorageLocation, defaultUnitID, thresholdMinQty, thresholdMaxQty, barcode, enableInventory, locationID, divisionID, belongsTo, recordID, flags, defaultStorageItemID, currentPage, pageSize, sortBy);

				// Paging is applied by the procedure, so the list holds one page, and each row
				// carries RCount.
				return Find<GetItemSearchIdentity>(factory, new GetItemSearchFactory(), searchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<Item>();
		}
        /// <summary>
        /// Adds the supplied item to the repository.
        /// </summary>
        /// <param name="item"></param>
		public void Add(Item item)
		{
			ItemInsertFactory factory = new ItemInsertFactory();

			try
			{
				// Calls the base Add, which is expected to run the insert and then call SetNewID,
				// so item.ItemID is filled in afterwards.
				Add(factory, item);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
        /// <summary>
        /// Removes the supplied item from the repository.
        /// </summary>
        /// <param name="ItemID"></param>
		public void Remove(System.Int32 ItemID)
		{
			IDeleteFactory<System.Int32> factory = new ItemDeleteFactory();

			try
			{
				Remove<System.Int32>(factory, ItemID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
        /// <summary>
        /// Updates the supplied item in the repository.
        /// </summary>
        /// <param name="item"></param>
		public void Save(Item item)
		{
			ItemUpdateFactory factory = new ItemUpdateFactory();

			try
			{
				Save(factory, item);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Processes the many item XML.
		/// </summary>
        /// <param name="itemXML"></param>
		public List<Item> ProcessManyItemXML(System.String itemXML)
		{
			ISelectionFactory<System.String> factory = new ProcessManyItemXMLSelectionFactory();

			try
			{
				// The whole XML string is sent as one parameter, and the rows the procedure
				// returns become the result list.
				return Find<System.String>(factory, new ProcessManyItemXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}

			return new List<Item>();
		}

		/// <summary>
		/// If the procedure raises an exception, this method tries to figure out if it was raised
		/// manually by us. If it was, it throws the appropriate exception type that can be handled
		/// up the call stack. If it was not raised manually, it throws a general RepositoryFailureException.
		/// </summary>
		/// <remarks>
		/// This method will be called by most of the Repository methods specified in the emitter
		/// configuration file for this object/stored procedure.
		/// </remarks>
		/// <param name="ex"></param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the SQL Server error number for a RAISERROR call that gives a message text;
			// State then picks the kind of error.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					// The message has to contain a colon: with no colon, results[1] throws
					// IndexOutOfRange, and any later colons cut the message short at the second
					// part.
					case SQLServer.ErrorCodes.ValidationError : // custom validation error

						// Incoming message argument format: ConstraintName:ErrorMessage

						string[] results = ex.Errors[0].Message.Split(':');

                        // custom validation errors will be bubbled up
                        // to UI for display to the user

						// results[0] is the ConstraintName which we can use to determine
						// the business property name. we use a mapper so that we deal in terms
						// of business entities and not the db names
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(results[0]), results[1], ex);
					// State 2 becomes a ConcurrencyViolationException, so callers can reload the
					// item and retry.
					case SQLServer.ErrorCodes.ConcurrencyViolationError : // custom concurrency check
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// wrap all other SQL exceptions with a general exception that
			// can be responsibly thrown by a repository. one advantage of
			// this is to not expose the underlying data access technology
			// in case we want to replace it in the future
			throw new RepositoryFailureException(ex);
		}
	}
}
