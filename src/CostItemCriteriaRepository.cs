/*
 * Gives callers reads, searches, inserts, updates and deletes of CostItemCriteria by pairing each
 * operation with a factory that builds the stored procedure command. For reads, each method also
 * passes a domain factory that turns result rows into entities. Everything is handed to the base
 * Repository methods. Every public method catches SqlException and passes it, with the command
 * factory as the name mapper, to HandleSqlException, which turns database errors into repository
 * exceptions. The database name given to the constructor goes unchanged to the base class.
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
    public sealed class CostItemCriteriaRepository : Repository<CostItemCriteria>
    {
        public CostItemCriteriaRepository(String databaseName): base(databaseName)
        {
        }
		

        public List<CostItemCriteria> GetAllFromCostItemCriteria()
        {
            // The factory is created outside the try so the catch block can pass it to
            // HandleSqlException as the mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromCostItemCriteriaSelectionFactory();
            try
            {
				// The get-all procedure takes no parameters, so an empty NullableIdentity fills
				// the identity argument of Find.
				NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromCostItemCriteriaFactory(), nullableIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Needed only so the method compiles, since the compiler cannot see that
            // HandleSqlException always throws.
            return new List<CostItemCriteria>();
		}
		
        public CostItemCriteria GetCostItemCriteriaByCostItemCriteriaID(int CostItemCriteriaIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetCostItemCriteriaByCostItemCriteriaIDSelectionFactory();
            try
            {
				// The ID becomes the procedure's only parameter, and
				// GetCostItemCriteriaByCostItemCriteriaIDFactory maps the returned row.
				return FindOne(selectionFactory, new GetCostItemCriteriaByCostItemCriteriaIDFactory(), CostItemCriteriaIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new CostItemCriteria();
		}		
		
        public List<CostItemCriteria> GetCostItemCriteriaSearch(int? costItemCriteriaID, int? costItemID, string tableName, string fieldName, string value, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetCostItemCriteriaSearchIdentity> selectionFactory = new GetCostItemCriteriaSearchSelectionFactory();
            try
            {
				// The filters, paging values and sort are bundled into one identity object because
				// the selection factory takes a single argument; null values are passed through as
				// they are.
				GetCostItemCriteriaSearchIdentity getCostItemCriteriaSearchIdentity = new GetCostItemCriteriaSearchIdentity(costItemCriteriaID, costItemID, tableName, fieldName, value, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetCostItemCriteriaSearchFactory(), getCostItemCriteriaSearchIdentity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<CostItemCriteria>();
		}
		
        public void Add(CostItemCriteria costItemCriteria)
        {
            CostItemCriteriaInsertFactory mapper = new CostItemCriteriaInsertFactory();
            try
            {
                Add(mapper, costItemCriteria, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }

        public void Remove(int CostItemCriteriaID)
        {
            IDeleteFactory<int> mapper = new CostItemCriteriaDeleteFactory();
            try
            {
                Remove(mapper, CostItemCriteriaID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
        }
			
        public void Save(CostItemCriteria costItemCriteria)
        {
            CostItemCriteriaUpdateFactory mapper = new CostItemCriteriaUpdateFactory();
            try
            {
                Save(mapper, costItemCriteria, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, mapper);
            }
		}
		
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors have their State examined; any other SQL error number goes
            // straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is split on colons: the text before the first
                        // colon is the procedure parameter name and the text after it is the
                        // message, e.g. 'tableName:Required' gives property TableName (through the
                        // mapper) and text 'Required'; anything after a second colon is dropped.
                        String[] errorDetails = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorDetails[0]), errorDetails[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Also reached for user-raised errors whose State matches neither case, so this method
            // never returns normally.
            throw new RepositoryFailureException(ex);
		}
    }
} 
