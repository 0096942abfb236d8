/*
 * Gives callers ContractDetail reads and writes by pairing each operation with its
 * stored-procedure factories and passing them to the matching method of the Repository base. Each
 * public method creates fresh factory objects, calls the base method and sends any SqlException to
 * HandleSqlException. The factory that built the command goes along with it, because each factory
 * also maps its parameter names to property names. SQL Server errors are thus turned into
 * validation, concurrency or general repository exceptions.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class ContractDetailRepository : Repository<ContractDetail>
    {
        /// <summary>
        /// databaseName is passed unchanged to the base constructor.
        /// </summary>
        public ContractDetailRepository(string databaseName)
            : base(databaseName)
        {
        }

        public List<ContractDetail> GetAllFromContractDetail ()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromContractDetailSelectionFactory();
            try
            {
                // The all-rows procedure takes no parameters, so an empty NullableIdentity fills
                // the identity argument that Find requires.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromContractDetailFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ContractDetail>();
        }

        public ContractDetail GetContractDetailByContractDetailID (int contractDetailIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetContractDetailByContractDetailIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetContractDetailByContractDetailIDFactory(), contractDetailIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new ContractDetail();
        }

        public List<ContractDetail> GetContractDetailSearch(int? contractDetailID, int? contractID, int? costItemCategoryID, int? costItemUnitID, string costCode, string costDesc, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetContractDetailSearchIdentity> selectionFactory = new GetContractDetailSearchSelectionFactory();
            try
            {
                // Each filter and paging value is passed unchanged into the identity. The
                // selection factory then adds all ten as parameters of GetContractDetailSearch.
                GetContractDetailSearchIdentity getContractDetailSearchIdentity = new GetContractDetailSearchIdentity(contractDetailID, contractID, costItemCategoryID, costItemUnitID, costCode, costDesc, active, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetContractDetailSearchFactory(), getContractDetailSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<ContractDetail>();
        }

        public void Add(ContractDetail contractDetail)
        {  
            ContractDetailInsertFactory contractDetailInsertFactory = new ContractDetailInsertFactory();
            try
            {
                // The insert factory supplies both the command and SetNewID, which copies the
                // generated key back onto contractDetail.
                Add(contractDetailInsertFactory, contractDetail);
            } 
            catch (SqlException exception)
            {
                HandleSqlException(exception, contractDetailInsertFactory);
            }
        }

        public void Remove(int contractDetailID)
        {
            IDeleteFactory<int> contractDetailDeleteFactory = new ContractDetailDeleteFactory();
            try
            {
                Remove(contractDetailDeleteFactory, contractDetailID);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, contractDetailDeleteFactory);
            }
        }

        public void Save(ContractDetail contractDetail)
        {
            ContractDetailUpdateFactory contractDetailUpdateFactory = new ContractDetailUpdateFactory();
            try
            {
                Save(contractDetailUpdateFactory, contractDetail);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, contractDetailUpdateFactory);
            }
        }

        /// <summary>
        /// Every path ends in a throw, and the exception type is chosen from the SQL Server error
        /// number and state. mapper is the factory that built the failing command, which is why
        /// each factory implements IDbToBusinessEntityNameMapper.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only errors whose number equals SqlUserRaisedError are examined further. Any other
            // number skips straight to the general failure below.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message of the first error is read as parameterName:text. For
                        // example, "costCode:Required" becomes property "CostCode" with message
                        // "Required". An unknown parameter name makes the mapper throw
                        // ArgumentException instead.
                        string[] results = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(results[0]), results[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any other error number, and for user-raised errors whose State matches
            // neither case, because the switch has no default.
            throw new RepositoryFailureException(ex);
        }
    }
}
