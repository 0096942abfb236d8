/*
 * Gives callers the read, search, insert, update and delete operations for workflow node cost
 * items on top of the generic Repository base. Each public method creates the command factory for
 * its operation and passes it to a base Find, FindOne, Add, Save or Remove call, together with a
 * row factory, key or entity. Each catches only SqlException. HandleSqlException then rethrows it
 * as a repository exception, using that same factory to turn a database parameter name into an
 * entity property name.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class WorkflowNodeCostItemRepository : Repository<WorkflowNodeCostItem>
    {
        #region WorkflowNodeCostItemRepository(String databaseName)
        /// <summary>
        /// databaseName is handed unchanged to the base constructor; nothing else is stored here.
        /// </summary>
        public WorkflowNodeCostItemRepository(String databaseName)
            : base(databaseName)
        {
        }
        #endregion

        #region GetAllFromWorkflowNodeCostItem()
        public List<WorkflowNodeCostItem> GetAllFromWorkflowNodeCostItem()
        {
            var selectFactory = new GetAllFromWorkflowNodeCostItemSelectionFactory();
            try
            {
                var nullableIdentity = new NullableIdentity();
                return Find(selectFactory, new GetAllFromWorkflowNodeCostItemFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            // Reached only in form. HandleSqlException throws on every path, so after a
            // SqlException control never gets here; the return exists because the compiler cannot
            // see that.
            return new List<WorkflowNodeCostItem>();
        }
        #endregion

        #region GetWorkflowNodeCostItemByWorkflowNodeCostItemID(Int32 WorkflowNodeCostItemIDField)
        public WorkflowNodeCostItem GetWorkflowNodeCostItemByWorkflowNodeCostItemID(Int32 WorkflowNodeCostItemIDField)
        {
            var selectFactory = new GetWorkflowNodeCostItemByWorkflowNodeCostItemIDSelectionFactory();
            try
            {
                return FindOne(selectFactory, new GetWorkflowNodeCostItemByWorkflowNodeCostItemIDFactory(), WorkflowNodeCostItemIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            // As with the list methods, this default is never actually returned, since
            // HandleSqlException always throws.
            return new WorkflowNodeCostItem();
        }
        #endregion

        #region GetWorkflowNodeCostItemSearch(Int32? workflowNodeCostItemID, Int32? workflowNodeID, Int32? costItemID, Int32? costItemCategoryID, Int32? costItemUnitID, String costCode, Boolean? active, Int32? locationID, Int32? currentPage, Int32? pageSize, String sortBy)
        public List<WorkflowNodeCostItem> GetWorkflowNodeCostItemSearch(Int32? workflowNodeCostItemID, Int32? workflowNodeID, Int32? costItemID, Int32? costItemCategoryID, Int32? costItemUnitID, String costCode, Boolean? active, Int32? locationID, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            var selectFactory = new GetWorkflowNodeCostItemSearchSelectionFactory();
            try
            {
                // The nullable filters are bundled into one identity object, whose properties the
                // search selection factory copies into procedure parameters.
                var getWorkflowNodeCostItemSearchIdentity = new GetWorkflowNodeCostItemSearchIdentity(workflowNodeCostItemID, workflowNodeID, costItemID, costItemCategoryID, costItemUnitID, costCode, active, locationID, currentPage, pageSize, sortBy);
                return Find(selectFactory, new GetWorkflowNodeCostItemSearchFactory(), getWorkflowNodeCostItemSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<WorkflowNodeCostItem>();
        }
        #endregion

        #region Add(WorkflowNodeCostItem workflowNodeCostItem)
        public void Add(WorkflowNodeCostItem workflowNodeCostItem)
        {
            var insertFactory = new WorkflowNodeCostItemInsertFactory();
            try
            {
                Add(insertFactory, workflowNodeCostItem);
            }
            catch (SqlException ex)
            {
                // Passing insertFactory lets a validation error be named after an entity property
                // through the insert command's full parameter list.
                HandleSqlException(ex, insertFactory);
            }
        }
        #endregion

        #region Remove(Int32 WorkflowNodeCostItemID)
        public void Remove(Int32 WorkflowNodeCostItemID)
        {
            var deleteFactory = new WorkflowNodeCostItemDeleteFactory();
            try
            {
                Remove(deleteFactory, WorkflowNodeCostItemID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }
        #endregion

        #region Save(WorkflowNodeCostItem workflowNodeCostItem)
        public void Save(WorkflowNodeCostItem workflowNodeCostItem)
        {
            var updateFactory = new WorkflowNodeCostItemUpdateFactory();
            try
            {
                // If the update procedure raises the concurrency state, the caller gets
                // ConcurrencyViolationException from HandleSqlException.
                Save(updateFactory, workflowNodeCostItem);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }
        #endregion

        #region GetManyWorkflowNodeCostItemByWorkflowNodeID(String workflowNodeAnalyisIDs)
        public List<WorkflowNodeCostItem> GetManyWorkflowNodeCostItemByWorkflowNodeID(String workflowNodeAnalyisIDs)
        {
            var selectFactory = new GetManyWorkFlowNodeCostItemByWorkFlowNodeIDSelectionFactory();
            try
            {
                // The id string goes to the many-by-node selection factory, while rows are built
                // by the same factory used for the by-id lookup.
                return Find(selectFactory, new GetWorkflowNodeCostItemByWorkflowNodeCostItemIDFactory(), workflowNodeAnalyisIDs);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectFactory);
            }
            return new List<WorkflowNodeCostItem>();
        }
        #endregion


        #region HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        /// <summary>
        /// Never returns normally, because each branch ends in a throw. A RAISERROR with the
        /// validation state becomes RepositoryValidationException, and one with the concurrency
        /// state becomes ConcurrencyViolationException. Every other SqlException, including a
        /// RAISERROR with any other state, becomes RepositoryFailureException wrapping the
        /// original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // RAISERROR
            {
                switch(ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // Validation Exceptions
                        // The first error's message must read parameterName:text. For example,
                        // costCode:Required splits into costCode, which the insert factory maps to
                        // CostCode, and Required as the message. Text after a second colon is
                        // dropped, and a message with no colon makes message[1] throw
                        // IndexOutOfRangeException.
                        var message = ex.Errors[0].Message.Split(':');
                        // If the mapper does not know the name, it throws ArgumentException here
                        // instead of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(message[0]), message[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // Concurrency Exceptions
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
