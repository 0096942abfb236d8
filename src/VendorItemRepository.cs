/*
 * Exposes reads and writes of vendor items by pairing each public method with the factory that
 * builds its stored procedure command, then handing both to the inherited Repository methods.
 * Reads pair a selection factory with a row factory, while Add, Remove and Save pass an insert,
 * delete or update factory. Every method catches SqlException and passes it, together with the
 * same factory acting as name mapper, to HandleSqlException, which rethrows it as a repository
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class VendorItemRepository : Repository<VendorItem>
    {
        /// <summary>
        /// databaseName is passed unchanged to the base Repository.
        /// </summary>
        public VendorItemRepository(string databaseName) : base(databaseName) // Constructor
        {
        }
        
        public List<VendorItem> GetAllFromVendorItem() // Static Select Method
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromVendorItemSelectionFactory();
			try
			{
            			NullableIdentity nullableIdentity = new NullableIdentity();
            			
				// A new NullableIdentity fills the single argument slot that the selection factory
				// interface requires.
				return Find(selectionFactory, new GetAllFromVendorItemFactory(), nullableIdentity, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			
			// HandleSqlException throws on every path, so this return is never reached; it is
			// there only because the compiler cannot see that.
			return new List<VendorItem>();
        }

        public VendorItem GetVendorItemByVendorItemID(int VendorItemIDField) // Dynamic Select Method
        {
            ISelectionFactory<int> selectionFactory = new GetVendorItemByVendorItemIDSelectionFactory();
			try
			{
				return FindOne(selectionFactory, new GetVendorItemByVendorItemIDFactory(), VendorItemIDField, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			
			// Never reached, for the same reason: HandleSqlException always throws.
			return new VendorItem();
        }

        public List<VendorItem> GetVendorItemSearch(int? itemID, int? vendorID, string vendorPartNumber, int? currentPage, int? pageSize, string sortBy) // Dynamic Select Method
        {
            ISelectionFactory<GetVendorItemSearchIdentity> selectionFactory = new GetVendorItemSearchSelectionFactory();
			try
			{
            			GetVendorItemSearchIdentity getVendorItemSearchIdentity = new GetVendorItemSearchIdentity(itemID, vendorID, vendorPartNumber, currentPage, pageSize, sortBy);
            			
				return Find<GetVendorItemSearchIdentity>(selectionFactory, new GetVendorItemSearchFactory(), getVendorItemSearchIdentity, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			
			return new List<VendorItem>();
        }

        public void Add(VendorItem vendorItem) // Insert Entity Method
        {
			VendorItemInsertFactory insertFactory = new VendorItemInsertFactory();
			try
			{
				Add(insertFactory, vendorItem, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, insertFactory);
			}
  		}

        public void Remove(int VendorItemID) // Delete Entity Method
        {
			IDeleteFactory<int> deleteFactory = new VendorItemDeleteFactory();
			try
			{
				Remove(deleteFactory, VendorItemID, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, deleteFactory);
			}
        }

        public void Save(VendorItem vendorItem) // Update Entity Method
        {
			VendorItemUpdateFactory updateFactory = new VendorItemUpdateFactory();
			try
			{
				Save(updateFactory, vendorItem, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, updateFactory);
			}
        }

        public List<VendorItem> ProcessManyVendorItemXML(string itemXML) // Dynamic Select Method
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyVendorItemXMLSelectionFactory();
			try
			{
				// itemXML is passed on unchanged as the selection argument.
				return Find(selectionFactory, new ProcessManyVendorItemXMLFactory(), itemXML, null);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, selectionFactory);
			}
			
			return new List<VendorItem>();
        }

        /// <summary>
        /// Maps a SQL Server error to a repository exception, using the caller's factory as the
        /// name mapper. User-raised errors in the validation state become
        /// RepositoryValidationException, and those in the concurrency state become
        /// ConcurrencyViolationException. Everything else, including user-raised errors in other
        /// states, becomes RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// Only the first error is read, and its message must have the form
						// parameter:text. Example: vendorPartNumber:Required raised during Save
						// maps through VendorItemUpdateFactory to the property VendorPartNumber
						// with the message Required. Any text after a second colon is dropped.
						string[] errorDetail = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetail[0]), errorDetail[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			throw new RepositoryFailureException(ex);
		}
    }
}
