/*
 * Exposes query, insert, delete and update operations for workflow node labels on top of the
 * generic Repository base class. Each public method builds the factory that shapes its
 * stored-procedure command and calls the matching base method: Find, FindOne, Add, Remove or Save.
 * If a SqlException escapes, it is passed with that same factory to HandleSqlException, which
 * converts it into a repository exception. Because the factory also serves as the name mapper, a
 * validation error from a procedure is reported against the entity's property name rather than the
 * database parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    public sealed class WorkflowNodeLabelRepository : Repository<WorkflowNodeLabel>
    {
        /// <summary>
        /// The database name goes straight to the base class, where the connection is resolved.
        /// </summary>
        public WorkflowNodeLabelRepository(string databaseName)
            : base(databaseName)
        {
        }

        public List<WorkflowNodeLabel> GetAllFromWorkflowNodeLabel()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWorkflowNodeLabelSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                // A fresh NullableIdentity is passed because the selection interface requires an
                // argument even for a query without criteria.
                return Find<NullableIdentity>(selectionFactory, new GetAllFromWorkflowNodeLabelFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // HandleSqlException never returns normally, so no path reaches this line. It exists
            // because the compiler cannot see that and requires every path to return a value.
            return new List<WorkflowNodeLabel>();
        }

        public WorkflowNodeLabel GetWorkflowNodeLabelByWorkflowNodeLabelID(int WorkflowNodeLabelIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetWorkflowNodeLabelByWorkflowNodeLabelIDSelectionFactory();
            try
            {
                return FindOne<int>(selectionFactory, new GetWorkflowNodeLabelByWorkflowNodeLabelIDFactory(), WorkflowNodeLabelIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new WorkflowNodeLabel();
        }

        /// <summary>
        /// The arguments are bundled into a GetWorkflowNodeLabelSearchIdentity in its constructor's
        /// order. Each result row is then built by GetWorkflowNodeLabelSearchFactory, which also
        /// reads RCount.
        /// </summary>
        public List<WorkflowNodeLabel> GetWorkflowNodeLabelSearch(int? workflowNodeLabelID, int? workflowNodeID, int? labelTypeID, string line1Text, string line2Text, int? flags, int? flagsOperator, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetWorkflowNodeLabelSearchIdentity> selectionFactory = new GetWorkflowNodeLabelSearchSelectionFactory();
            try
            {
                GetWorkflowNodeLabelSearchIdentity identity = new GetWorkflowNodeLabelSearchIdentity(workflowNodeLabelID, workflowNodeID, labelTypeID, line1Text, line2Text, flags, flagsOperator, locationID, currentPage, pageSize, sortBy);
                return Find<GetWorkflowNodeLabelSearchIdentity>(selectionFactory, new GetWorkflowNodeLabelSearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<WorkflowNodeLabel>();
        }

        public void Add(WorkflowNodeLabel workflowNodeLabel)
        {
            WorkflowNodeLabelInsertFactory factory = new WorkflowNodeLabelInsertFactory();
            try
            {
                // Uses the insert factory, whose SetNewID writes the database-generated ID back
                // onto workflowNodeLabel.
                Add(factory, workflowNodeLabel, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Remove(int WorkflowNodeLabelID)
        {
            IDeleteFactory<int> factory = new WorkflowNodeLabelDeleteFactory();
            try
            {
                Remove(factory, WorkflowNodeLabelID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(WorkflowNodeLabel workflowNodeLabel)
        {
            WorkflowNodeLabelUpdateFactory factory = new WorkflowNodeLabelUpdateFactory();
            try
            {
                Save(factory, workflowNodeLabel, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// workflowNodeIDs is passed as one string, the whole selection argument; how it is split
        /// into IDs is left to the selection factory and procedure.
        /// </summary>
        public List<WorkflowNodeLabel> GetManyWorkflowNodeLabelByWorkflowNodeID(string workflowNodeIDs)
        {
            ISelectionFactory<string> selectionFactory = new GetManyWorkFlowNodeLabelByWorkFlowNodeIdsSelectionFactory();
            try
            {
                return Find<string>(selectionFactory, new GetWorkflowNodeLabelByWorkflowNodeLabelIDFactory(), workflowNodeIDs, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<WorkflowNodeLabel>();
        }

        /// <summary>
        /// Every path ends in a throw. Only user-raised errors are examined further: their State
        /// selects a validation or concurrency exception. Any other state or error number becomes a
        /// RepositoryFailureException wrapping the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A validation message is expected in the form "parameter:text". Example:
                        // "line1Text:Required" splits into "line1Text" and "Required"; the mapper
                        // turns the first into "Line1Text", and the exception carries that name
                        // and the text. Only the first error in the collection is examined.
                        string[] errors = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errors[0]), errors[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // Leaves the switch and reaches the generic failure below.
                    default:
                        break;
                }
            }

            throw new RepositoryFailureException(ex);
        }
    }
}
