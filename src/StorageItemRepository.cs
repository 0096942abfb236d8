using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides support for creating, retrieving, updating, and deleting <see cref="StorageItem"/> objects in and from the database.
    /// </summary>
    public sealed class StorageItemRepository : Repository<StorageItem>
    {
        #region Constructors

        public StorageItemRepository(string databaseName):base(databaseName)
        {
        }

        #endregion

        #region Finders

        /// <summary>
        /// Returns every row from the procedure; no identity value is used, so an empty
        /// NullableIdentity is passed.
        /// </summary>
        public List<StorageItem> GetAllFromStorageItem()
        {
            ISelectionFactory<NullableIdentity> selector = new GetAllFromStorageItemSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                // SqlException is the only type caught. Other exceptions from Find pass through
                // unchanged.
                return this.Find(selector, new GetAllFromStorageItemFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
				// HandleSqlException always throws, so control never reaches the return below from
				// this branch.
				HandleSqlException(ex, selector);
			}

			// This line should never be called; it's here to pacify the compiler.
			return new List<StorageItem>();
        }


        public StorageItem GetStorageItemByStorageItemID(int StorageItemIDField)
        {
            ISelectionFactory<int> selector = new GetStorageItemByStorageItemIDSelectionFactory();

            try
            {
                // The cast assumes FindOne returns a StorageItem or null.
                return this.FindOne(selector, new GetStorageItemByStorageItemIDFactory(), StorageItemIDField, null);
            }
            catch (SqlException ex)
            {
				HandleSqlException(ex, selector);
			}

			// This line should never be called; it's here to pacify the compiler.
			return new StorageItem();
        }


        public List<StorageItem> GetStorageItemByJobIDAndSchemeID(Int64 jobID, Int32? schemeID)
        {
            ISelectionFactory<GetStorageItemCustomSearchIdentity> selector = new GetStorageItemByJobIDAndSchemeIDSelectionFactory();

            try
            {
                // Job search shares its identity type with barcode search; string.Empty fills the
                // unused barcode slot. GetAllFromStorageItemFactory is reused, so this procedure
                // must return the same columns as GetAllFromStorageItem.
                GetStorageItemCustomSearchIdentity getStorageItemCustomSearchIdentity = new GetStorageItemCustomSearchIdentity(string.Empty, jobID, schemeID);
                return this.Find(selector, new GetAllFromStorageItemFactory(), getStorageItemCustomSearchIdentity, null);
            }
            catch (SqlException ex)
            {
				HandleSqlException(ex, selector);
			}

			// This line should never be called; it's here to pacify the compiler.
			return new List<StorageItem>();
        }


        public List<StorageItem> GetStorageItemByBarCodeAndSchemeID(string barCode, Int32? schemeID)
        {
            ISelectionFactory<GetStorageItemCustomSearchIdentity> selector = new GetStorageItemByBarCodeAndSchemeIDSelectionFactory();

            try
            {
                // The job ID slot is null here, the counterpart of the string.Empty barcode in the
                // job search.
                GetStorageItemCustomSearchIdentity getStorageItemCustomSearchIdentity = new GetStorageItemCustomSearchIdentity(barCode, null, schemeID);
                return this.Find(selector, new GetAllFromStorageItemFactory(), getStorageItemCustomSearchIdentity, null);
            }
            catch (SqlException ex)
            {
				HandleSqlException(ex, selector);
			}

			// This line should never be called; it's here to pacify the compiler.
			return new List<StorageItem>();
        }


        /// <summary>
        /// All filters are passed through to the procedure unchanged; null values and paging and
        /// sort semantics are decided there. flagsOperator and multipleLocationIDs are forwarded as
        /// they are.
        /// </summary>
        public List<StorageItem> GetStorageItemSearch(Int32? storageItemID, string storageItemName, Int32? storageItemTemplateID, Int32? parentStorageItemID, Boolean? active, Int32? statusID, Int32? locationID, Int32? clientID, Int32? storageMaterialTypeID, Int32? flags, Int32? flagsOperator, string multipleLocationIDs, Int32? currentPage, Int32? pageSize, string sortBy)
        {
            ISelectionFactory<GetStorageItemSearchIdentity> selector = new GetStorageItemSearchSelectionFactory();

            try
            {
                GetStorageItemSearchIdentity getStorageItemSearchIdentity = new GetStorageItemSearchIdentity(storageItemID, storageItemName, storageItemTemplateID, parentStorageItemID, active, statusID, locationID, clientID, storageMaterialTypeID, flags, flagsOperator, multipleLocationIDs, currentPage, pageSize, sortBy);
                return this.Find(selector, new GetStorageItemSearchFactory(), getStorageItemSearchIdentity, null);
            }
            catch (SqlException ex)
            {
				HandleSqlException(ex, selector);
			}

			// This line should never be called; it's here to pacify the compiler.
			return new List<StorageItem>();
        }


        #endregion

        #region CRUD Methods

        public void Add(StorageItem storageItem)
        {
            StorageItemInsertFactory factory = new StorageItemInsertFactory();

            try
            {
                // After a successful add, the generated key is written into storageItem through
                // the factory's SetNewID.
                this.Add(factory, storageItem, null);
            }
            catch (SqlException ex)
            {
				// The factory doubles as the name mapper, so validation errors are reported
				// against StorageItem property names.
				HandleSqlException(ex, factory);
			}
        }

        public void Remove(int StorageItemID)
        {
            IDeleteFactory<int> deleter = new StorageItemDeleteFactory();

            try
            {
                // A deletion error is mapped only if it names StorageItemID; any other parameter
                // name becomes an ArgumentException.
                this.Remove(deleter, StorageItemID, null);
            }
            catch (SqlException ex)
            {
				HandleSqlException(ex, deleter);
			}
        }

        public void Save(StorageItem storageItem)
        {
            StorageItemUpdateFactory factory = new StorageItemUpdateFactory();

            try
            {
                this.Save(factory, storageItem, null);
            }
            catch (SqlException ex)
            {
				HandleSqlException(ex, factory);
			}
        }

        #endregion CRUD Methods
       

        /// <summary>
        /// Sends the XML text as the single identity value; its format is defined by the procedure.
        /// The result rows are built by ProcessManyStorageItemXMLFactory.
        /// </summary>
        public List<StorageItem> ProcessManyStorageItemXML(string itemXML)
        {
            ISelectionFactory<string> selector = new ProcessManyStorageItemXMLSelectionFactory();

            try
            {
                return this.Find(selector, new ProcessManyStorageItemXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
				HandleSqlException(ex, selector);
			}

			// This line should never be called; it's here to pacify the compiler.
            return new List<StorageItem>();
        }

        #region HandleSqlException

		/// <summary>
		/// Always throws; callers rely on this to never fall through. Error number 50000 with state
		/// 1 becomes a validation exception, and state 2 a concurrency exception. Every other case,
		/// including 50000 with other states, becomes RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
			// Error number 50000 indicates a user-defined error message, which the stored
			// procedures may return through the use of RAISError.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:

                        // This message is a business rule broken warning. The error message will come
                        // back in the format: ParameterName:ErrorMessage, so split the error into the
                        // two appropriate strings.
                        string[] brokenSplit = ex.Errors[0].Message.Split(':');

                        // This type of exception is thrown when a stored procedure returns an error that is
                        // intended for user consumption. Therefore, the bare error message from the database
                        // concerning the invalid values are used.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(brokenSplit[0]), brokenSplit[1], ex);
	    
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:

                        // This type of exception is thrown when a stored procedure returns an error that is to
                        // be treated as a concurrency violation.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // This re-throws any SqlException that was not handled by the above code.
            throw new RepositoryFailureException(ex);
        } 

        #endregion HandleSqlException
	}
}
