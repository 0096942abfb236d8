/*
 * Exposes the contract invoice group data operations: three kinds of lookup, a paged search, and
 * add, remove and save. Each public method creates the factory for its stored procedure and hands
 * it, with its argument, to the inherited Repository member of the same kind. On SqlException it
 * passes that factory to HandleSqlException as the name mapper. HandleSqlException turns every SQL
 * error into a repository exception, using the factory to name the entity property behind a
 * validation error.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ContractInvoiceGroupsRepository : Repository<ContractInvoiceGroups>
    {
        public ContractInvoiceGroupsRepository(string databaseName) : base(databaseName) { }

        public List<ContractInvoiceGroups> GetAllFromContractInvoiceGroups()
        {
            ISelectionFactory<NullableIdentity> _selectionFactory = 
                                                new GetAllFromContractInvoiceGroupsSelectionFactory();
        
            try
            {
                // The stored procedure takes no arguments, so an empty identity only fills the
                // argument slot that Find requires.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(_selectionFactory, new GetAllFromContractInvoiceGroupsFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, _selectionFactory);
            }        
            // This is only reached if HandleSqlException returns, which it never does, since each
            // of its paths throws; the return keeps the compiler satisfied.
            return new List<ContractInvoiceGroups>();
        }

        public ContractInvoiceGroups GetContractInvoiceGroupsByContractInvoiceGroupsID(int ContractInvoiceGroupsIDField)
        {
            ISelectionFactory<int> _selectionFactory = 
                                                new GetContractInvoiceGroupsByContractInvoiceGroupsIDSelectionFactory();
        
            try
            {
                return FindOne(_selectionFactory, new GetContractInvoiceGroupsByContractInvoiceGroupsIDFactory(), ContractInvoiceGroupsIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, _selectionFactory);
            }        
            return new ContractInvoiceGroups();
        }

        public List<ContractInvoiceGroups> GetContractInvoiceGroupsSearch(int? contractInvoiceGroupsID, int? contractID, int? invoiceGroupID, string purchaseOrderNo, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetContractInvoiceGroupsSearchIdentity> _selectionFactory = 
                                                new GetContractInvoiceGroupsSearchSelectionFactory();
        
            try
            {
                // All criteria are nullable and are bundled unchanged into one identity object, so
                // the search selection factory can turn each into a stored procedure parameter.
                // Paging and sort order travel the same way.
                GetContractInvoiceGroupsSearchIdentity getContractInvoiceGroupsSearchIdentity = new GetContractInvoiceGroupsSearchIdentity(contractInvoiceGroupsID, contractID, invoiceGroupID, purchaseOrderNo, currentPage, pageSize, sortBy);
                return Find(_selectionFactory, new GetContractInvoiceGroupsSearchFactory(), getContractInvoiceGroupsSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, _selectionFactory);
            }        
            return new List<ContractInvoiceGroups>();
        }

        /// <summary>
        /// The insert factory doubles as the name mapper if the procedure raises a validation
        /// error, so messages name entity properties such as PurchaseOrderNo.
        /// </summary>
        public void Add(ContractInvoiceGroups contractInvoiceGroups)
        {            
            ContractInvoiceGroupsInsertFactory _insertFactory = new ContractInvoiceGroupsInsertFactory();
            
          try
            {            
                Add(_insertFactory, contractInvoiceGroups);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, _insertFactory);
            }
        }

        public void Remove(int ContractInvoiceGroupsID)
        {
            // The delete factory only knows ContractInvoiceGroupsID, so a validation error naming
            // any other parameter becomes an ArgumentException from the mapper instead of a
            // RepositoryValidationException.
            IDeleteFactory<int> _removeFactory = new ContractInvoiceGroupsDeleteFactory();
                      
            try
            {                
              Remove(_removeFactory, ContractInvoiceGroupsID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, _removeFactory);
            }        
        }

        public void Save(ContractInvoiceGroups contractInvoiceGroups)
        {
            ContractInvoiceGroupsUpdateFactory _updateFactory = new ContractInvoiceGroupsUpdateFactory();
            
            try
            {            
                Save(_updateFactory, contractInvoiceGroups);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, _updateFactory);
            }
        }

        public List<ContractInvoiceGroups> GetContractInvoiceGroupsByContractID(int ContractIDField)
        {
            ISelectionFactory<int> _selectionFactory = 
                                                new GetContractInvoiceGroupsByContractIDSelectionFactory();
        
            try
            {
                return Find(_selectionFactory, new GetContractInvoiceGroupsByContractIDFactory(), ContractIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, _selectionFactory);
            }        
            return new List<ContractInvoiceGroups>();
        }

        /// <summary>
        /// Every path throws. User-raised errors with a validation state become
        /// RepositoryValidationException, and those with a concurrency state become
        /// ConcurrencyViolationException. All others, including user-raised errors with any other
        /// state, become RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is expected in the form parameter:text. For
                        // example, purchaseOrderNo:Value too long splits into purchaseOrderNo,
                        // which maps to PurchaseOrderNo, and Value too long. Split cuts at every
                        // colon, so only the text up to a second colon becomes the message.
                        string[] splittedErrorMessage = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(splittedErrorMessage[0]), splittedErrorMessage[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        // Other states fall through to the general failure below.
                        break;
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
