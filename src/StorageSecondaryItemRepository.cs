/*
 * Provides the operations on secondary storage items: list all, fetch by key, paged search, list
 * by job, list by a set of field values, process many items from XML, and insert, update and
 * delete. Each method pairs a selection or command factory with a row mapper and hands both to the
 * generic base class's Find, FindOne, Add, Remove or Save. SQL errors are caught per method and
 * passed to HandleSqlException together with the factory, which also serves as the
 * parameter-to-property name mapper.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BusinessEntity = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class StorageSecondaryItemRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem>
	{
		/// <summary>
		/// The database name is only passed on to the base class.
		/// </summary>
		public StorageSecondaryItemRepository(string databaseName)
            : base(databaseName)
		{ }

		public List<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem> GetAllFromStorageSecondaryItem()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromStorageSecondaryItemSelectionFactory();

			try
			{
				NullableIdentity GetAllFromStorageSecondaryItemIdentity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromStorageSecondaryItemFactory(), GetAllFromStorageSecondaryItemIdentity);
			}
			catch (SqlException ex)
			{
				// HandleSqlException throws on every path, so this catch never falls through. The
				// fallback return below exists only because a void call gives the compiler no
				// proof that the method ends here.
				HandleSqlException(ex, selectionFactory);
			}
			
			return new List<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem>();
		}

		public BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem GetStorageSecondaryItemByStorageSecondaryItemID(System.Int64 StorageSecondaryItemIDField)
		{
			ISelectionFactory<System.Int64> selectionFactory = new GetStorageSecondaryItemByStorageSecondaryItemIDSelectionFactory();

			try
			{
				// Rows are mapped with the by-ID mapper. What FindOne does when no row comes back
				// is decided by the base class.
				return FindOne(selectionFactory, new GetStorageSecondaryItemByStorageSecondaryItemIDFactory(), StorageSecondaryItemIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			
			return new BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem();
		}
		

		public List<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem> GetStorageSecondaryItemSearch(Nullable<Int64> storageSecondaryItemID, string storageSecondaryItemName, Nullable<Int64> jobID, Nullable<Int64> sampleID, Nullable<Int32> materialTypeID, Nullable<Int64> orginalStorageItemID, Nullable<Int64> currentStorageItemID, Nullable<Int32> storageItemSeqNo, Nullable<Int32> currentPage, Nullable <Int32> pageSize, string sortBy)
		{
			ISelectionFactory<GetStorageSecondaryItemSearchIdentity> selectionFactory = new GetStorageSecondaryItemSearchSelectionFactory();

			try
			{
				// All eleven arguments go into the identity unchanged and in the same order, nulls
				// included.
				GetStorageSecondaryItemSearchIdentity searchIdentity = new GetStorageSecondaryItemSearchIdentity( storageSecondaryItemID, storageSecondaryItemName, jobID, sampleID, materialTypeID, orginalStorageItemID, currentStorageItemID, storageItemSeqNo, currentPage, pageSize, sortBy );
				return Find(selectionFactory, new GetStorageSecondaryItemSearchFactory(), searchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}			
			return new List<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem>();
		}
		

		public void Add(BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem storageSecondaryItem)
		{
			StorageSecondaryItemInsertFactory insertFactory = new StorageSecondaryItemInsertFactory();

			try
			{
				// Hands the insert factory to the base Add; that factory also provides SetNewID
				// for the generated key.
				Add(insertFactory, storageSecondaryItem);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		public void Remove(System.Int64 StorageSecondaryItemID)
		{
			IDeleteFactory<System.Int64> deleteFactory = new StorageSecondaryItemDeleteFactory();

			try
			{	
				Remove(deleteFactory, StorageSecondaryItemID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		public void Save(BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem storageSecondaryItem)
		{
			StorageSecondaryItemUpdateFactory updateFactory = new StorageSecondaryItemUpdateFactory();
			try
			{
				// Update errors are mapped through the update factory, so a validation message
				// must name one of its camel-case parameter names.
				Save(updateFactory, storageSecondaryItem);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}		
		public List<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem> GetStorageSecondaryItemByJobID(long jobIDField)
		{
			ISelectionFactory<Int64> selectionFactory = new GetStorageSecondaryItemByJobIDSelectionFactory();
			try
			{
				// The by-job procedure's rows are mapped with the by-ID mapper, so both procedures
				// must return the same columns.
				return Find(selectionFactory, new GetStorageSecondaryItemByStorageSecondaryItemIDFactory(),jobIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}			
			return new List<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem>();
		}

		public List<BusinessEntity.StorageSecondaryItem> GetManyStorageSecondaryItemsByField(string xmlFields, string searchField, string extraParameter = "")
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();

			try
			{
				// The identity bundles the XML field list, the field to search on, the procedure
				// name and the optional extra parameter for the generic many-by-IDs selection
				// factory.
				var btcSearchIdentity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyStorageSecondaryItemsByField", extraParameter);
				return Find(selectionFactory, new GetStorageSecondaryItemByStorageSecondaryItemIDFactory(), btcSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<BusinessEntity.StorageSecondaryItem>();
		}
		public List<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem> ProcessManyStorageSecondaryItemXML(string itemXML)
        {
	        ISelectionFactory<String> selectionFactory = new ProcessManyStorageSecondaryItemXMLSelectionFactory();

			try
			{
				// Rows returned for the XML batch go through the mapper that also reads
				// ActionRequired.
				return Find(selectionFactory, new ProcessManyStorageSecondaryItemXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			
			return new List<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem>();
		}
		
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are examined further. Every other SQL error becomes a
			// RepositoryFailureException wrapping the original.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
					{
						// A validation message is split as "parameter:text". For example,
						// "jobID:must be positive" gives property JobID and text "must be
						// positive". Only the first error is read, and text after a second colon
						// is dropped. A message with no colon makes the index 1 access throw
						// IndexOutOfRangeException, and an unmapped name makes the mapper throw
						// ArgumentException.
						var paramValuePair = ex.Errors[0].Message.Split(new[] { ':' });
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(paramValuePair[0]), paramValuePair[1], ex);
					}
					// A concurrency violation keeps the server's message and carries the original
					// exception as its inner exception.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
		
			// Reached for errors that were not user-raised, and for user-raised errors whose State
			// matches neither case.
			throw new RepositoryFailureException(ex);
		}


	}
}
