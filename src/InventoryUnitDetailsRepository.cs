/*
 * Provides the read, search, insert, update, delete and bulk-XML operations for
 * InventoryUnitDetails. Each operation hands a selection, insert, update or delete factory to the
 * generic Repository base. Every public method catches only SqlException and routes it through
 * HandleSqlException. That method turns user-raised database errors into validation or concurrency
 * exceptions and everything else into a repository failure. The factory passed to
 * HandleSqlException is the one that built the command, so its parameter-name mapper is what ties
 * a validation error to an entity property.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class InventoryUnitDetailsRepository : Repository<InventoryUnitDetails>
    {
        public InventoryUnitDetailsRepository(string databaseName)
            : base(databaseName)
        {
        }
        
        /// <summary>
        /// HandleSqlException ends in a throw on every path, so a SqlException never reaches the
        /// empty-list return; any other exception type passes through unchanged.
        /// </summary>
        public List<InventoryUnitDetails> GetAllFromInventoryUnitDetails()
        {
            ISelectionFactory<NullableIdentity> sf = new GetAllFromInventoryUnitDetailsSelectionFactory();
            try 
            {
                var nullableIdentity = new NullableIdentity();
                return Find(sf, new GetAllFromInventoryUnitDetailsFactory(), nullableIdentity);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, sf);
            }

            return new List<InventoryUnitDetails>();        
        }

        public InventoryUnitDetails GetInventoryUnitDetailsByInventoryUnitDetailsID(int InventoryUnitDetailsIDField)
        {
            ISelectionFactory<int> sf = new GetInventoryUnitDetailsByInventoryUnitDetailsIDSelectionFactory();
            try 
            {
                return FindOne(sf, new GetInventoryUnitDetailsByInventoryUnitDetailsIDFactory(), InventoryUnitDetailsIDField);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, sf);
            }

            return new InventoryUnitDetails();        
        }

		/// <summary>
		/// Every filter and paging argument is nullable and is bundled into one identity object, so
		/// the single-argument Find overload can carry them all to the search selection factory.
		/// </summary>
		public List<InventoryUnitDetails> GetInventoryUnitDetailsSearch(int? inventoryID, DateTime? dateDisposed, DateTime? dateOpened, string disposalMethod, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetInventoryUnitDetailsSearchIdentity> sf = new GetInventoryUnitDetailsSearchSelectionFactory();
			try
			{
				var nullableIdentity = new GetInventoryUnitDetailsSearchIdentity(inventoryID, dateDisposed, dateOpened, disposalMethod, active, flags, currentPage, pageSize, sortBy);
				return Find(sf, new GetInventoryUnitDetailsSearchFactory(), nullableIdentity);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, sf);
			}

			return new List<InventoryUnitDetails>();
		}

        /// <summary>
        /// The insert factory also serves as the name mapper when a validation error is raised.
        /// </summary>
        public void Add(InventoryUnitDetails inventoryUnitDetails)
        {
            var inventoryInsertFactory = new InventoryUnitDetailsInsertFactory();
            try 
            {
                Add(inventoryInsertFactory, inventoryUnitDetails);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, inventoryInsertFactory);
            }
        }
        public void Remove(int InventoryUnitDetailsID)
        {
            IDeleteFactory<int> df = new InventoryUnitDetailsDeleteFactory();
            try 
            {
                Remove(df, InventoryUnitDetailsID);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, df);
            }
        }
        public void Save(InventoryUnitDetails inventoryUnitDetails)
        {
            var inventoryUpdater = new InventoryUnitDetailsUpdateFactory();
            try 
            {
                Save(inventoryUpdater, inventoryUnitDetails);
            }
            catch (SqlException e)
            {
                HandleSqlException(e, inventoryUpdater);
            }
		}

		/// <summary>
		/// The XML string is passed to the procedure unchanged, and each returned row is mapped by
		/// ProcessManyInventoryUnitDetailsXMLFactory, which also reads an ActionRequired column.
		/// </summary>
		public List<InventoryUnitDetails> ProcessManyInventoryUnitDetailsXML(string itemXML)
		{
			ISelectionFactory<string> sf = new ProcessManyInventoryUnitDetailsXMLSelectionFactory();
			try 
			{
				return Find(sf, new ProcessManyInventoryUnitDetailsXMLFactory(), itemXML);
			}
			catch (SqlException e)
			{
				HandleSqlException(e, sf);
			}

			return new List<InventoryUnitDetails>();
		}

        /// <summary>
        /// Example: a user-raised error in the ValidationError state with message "inventoryID:must
        /// be set" splits into "inventoryID" and "must be set". The mapper turns the first part
        /// into "InventoryID", and both go into a RepositoryValidationException. The message needs
        /// at least one colon, and any text after a second colon is dropped. Other states and other
        /// error numbers fall through to RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch(ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        var errorParts = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorParts[0]), errorParts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            } 
            throw new RepositoryFailureException(ex);
        }
    }
}
