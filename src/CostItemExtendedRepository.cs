/*
 * Offers reads, searches, bulk lookups and XML processing of CostItemExtended records, plus
 * inserts, updates and deletes. Each operation is built from a command factory and handed to the
 * base Repository methods; reads also pass a domain factory that maps result rows to entities.
 * Every public method keeps its command factory in a local declared outside the try block, so a
 * SqlException can be passed with it to HandleSqlException, which always throws a repository
 * exception. GetCostItemExtendedSearch and GetManyCostItemExtendedsByField both map rows with
 * GetCostItemExtendedSearchFactory.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.Resources;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class CostItemExtendedRepository : Repository<CostItemExtended>
    {
        public CostItemExtendedRepository(String databaseName): base(databaseName)
        {
        }
		

        public List<CostItemExtended> GetAllFromCostItemExtended()
        {
            // Declared before the try so the catch block can hand it to HandleSqlException as the
            // mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromCostItemExtendedSelectionFactory();
            try
            {
				// The get-all procedure needs no input, so an empty NullableIdentity fills the
				// identity argument.
				NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromCostItemExtendedFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Needed only so the method compiles, since the compiler cannot see that
            // HandleSqlException always throws.
            return new List<CostItemExtended>();
		}
		
        /// <summary>
        /// extraParameter defaults to an empty string when the caller omits it.
        /// </summary>
        public List<CostItemExtended> GetManyCostItemExtendedsByField(String xmlFields, String searchField, String extraParameter = "")
        {
            ISelectionFactory<GetManyByIDSSearchIdentity> selectionFactory = new GetManyByIDSSelectionFactory();
            try
            {
				// The procedure name is carried inside the identity, together with xmlFields,
				// searchField and extraParameter, instead of being fixed in the selection factory.
				GetManyByIDSSearchIdentity getManyByIDSSearchIdentity = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyCostItemExtendedsByField", extraParameter);
                // Rows are mapped with the same domain factory that GetCostItemExtendedSearch
                // uses.
                return Find(selectionFactory, new GetCostItemExtendedSearchFactory(), getManyByIDSSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<CostItemExtended>();
		}
		
        public CostItemExtended GetCostItemExtendedByCostItemExtendedID(int CostItemExtendedIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetCostItemExtendedByCostItemExtendedIDSelectionFactory();
            try
            {
				// FindOne maps the returned row with
				// GetCostItemExtendedByCostItemExtendedIDFactory.
				return FindOne(selectionFactory, new GetCostItemExtendedByCostItemExtendedIDFactory(), CostItemExtendedIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new CostItemExtended();
		}		
		
        public List<CostItemExtended> GetCostItemExtendedSearch(int? costItemExtendedID, string costCode, string belongsTo, string recordID, string costDesc, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetCostItemExtendedSearchIdentity> selectionFactory = new GetCostItemExtendedSearchSelectionFactory();
            try
            {
				// The filters, paging values and sort are passed through unchanged, null values
				// included.
				GetCostItemExtendedSearchIdentity getCostItemExtendedSearchIdentity = new GetCostItemExtendedSearchIdentity(costItemExtendedID, costCode, belongsTo, recordID, costDesc, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetCostItemExtendedSearchFactory(), getCostItemExtendedSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<CostItemExtended>();
		}
		
        public void Add(CostItemExtended costItemExtended)
        {
            CostItemExtendedInsertFactory mapper = new CostItemExtendedInsertFactory();
            try
            {
                Add(mapper, costItemExtended, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }

        public void Remove(int CostItemExtendedID)
        {
            IDeleteFactory<int> mapper = new CostItemExtendedDeleteFactory();
            try
            {
                Remove(mapper, CostItemExtendedID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }
			
        public void Save(CostItemExtended costItemExtended)
        {
            CostItemExtendedUpdateFactory mapper = new CostItemExtendedUpdateFactory();
            try
            {
                Save(mapper, costItemExtended, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
		}
		
		/// <summary>
		/// Sends the whole itemXML string as the single identity to
		/// ProcessManyCostItemExtendedXMLSelectionFactory, and maps each returned row with
		/// ProcessManyCostItemExtendedXMLFactory.
		/// </summary>
		public List<CostItemExtended> ProcessManyCostItemExtendedXML(String itemXML)
		{
            ISelectionFactory<String> selectionFactory = new ProcessManyCostItemExtendedXMLSelectionFactory();
            try
            {
                return Find(selectionFactory, new ProcessManyCostItemExtendedXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<CostItemExtended>();
		}

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further; any other error number becomes
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The text before the first colon is a parameter name, which the factory
                        // translates to a property name; the text after it, up to any second
                        // colon, becomes the validation message.
                        String[] errorDetails = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetails[0]), errorDetails[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // A concurrency violation keeps the server's full message text.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Also reached when a user-raised error has a State other than the two handled above,
            // so this method never returns normally.
            throw new RepositoryFailureException(ex);
		}
    }
} 
