/*
 * Public data-access entry point for WorkflowNodeAnalysis records. Each method pairs the right
 * selection, row, insert, update or delete factory with a generic Repository operation. Any
 * SqlException is caught and passed to HandleSqlException together with a factory that doubles as
 * the name mapper. HandleSqlException throws on every path, so callers receive
 * RepositoryValidationException, ConcurrencyViolationException or RepositoryFailureException
 * instead of raw SQL errors. Only SqlException is translated; all other exceptions pass through
 * unchanged.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

public sealed class WorkflowNodeAnalysisRepository : Repository<WorkflowNodeAnalysis>
        
    {
        /// <summary>
        /// The database name is passed as it is to the base Repository, which uses it to reach the
        /// database.
        /// </summary>
        public WorkflowNodeAnalysisRepository(string databaseName) : 
                base(databaseName)
        {
        }

        public List<WorkflowNodeAnalysis> GetAllFromWorkflowNodeAnalysis()
        {
            ISelectionFactory<NullableIdentity> factory = new GetAllFromWorkflowNodeAnalysisSelectionFactory();
            try
            {
                NullableIdentity identity = new NullableIdentity();
                // An empty NullableIdentity fills the identity slot, since the all-rows procedure
                // takes no arguments.
                return this.Find<NullableIdentity>(factory, new GetAllFromWorkflowNodeAnalysisFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            // HandleSqlException always throws, so this return only satisfies the compiler, which
            // cannot see that the helper never returns.
            return new List<WorkflowNodeAnalysis>();
        }

        public WorkflowNodeAnalysis GetWorkflowNodeAnalysisByWorkflowNodeAnalysisID(Int32 WorkflowNodeAnalysisIDField)
        {
            ISelectionFactory<Int32> factory = new GetWorkflowNodeAnalysisByWorkflowNodeAnalysisIDSelectionFactory();
            try
            {
                // The key is passed through as the selection identity; the row factory maps the
                // single result row.
                return this.FindOne<Int32>(factory, new GetWorkflowNodeAnalysisByWorkflowNodeAnalysisIDFactory(), WorkflowNodeAnalysisIDField);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new WorkflowNodeAnalysis();
        }

        public List<WorkflowNodeAnalysis> GetWorkflowNodeAnalysisSearch(System.Nullable<Int32> workflowNodeAnalysisID, System.Nullable<Int32> workflowNodeID, System.Nullable<Int32> schemeID, System.Nullable<Int32> flags, System.Nullable<Int32> flagsOperator, System.Nullable<Int32> locationID, System.Nullable<Int32> currentPage, System.Nullable<Int32> pageSize, String sortBy)
        {
            ISelectionFactory<GetWorkflowNodeAnalysisSearchIdentity> factory = new GetWorkflowNodeAnalysisSearchSelectionFactory();
            try
            {
                // Bundles the nine search arguments, nulls included, into one identity for the
                // selection factory.
                GetWorkflowNodeAnalysisSearchIdentity identity = new GetWorkflowNodeAnalysisSearchIdentity(workflowNodeAnalysisID, workflowNodeID, schemeID, flags, flagsOperator, locationID, currentPage, pageSize, sortBy);
                return this.Find<GetWorkflowNodeAnalysisSearchIdentity>(factory, new GetWorkflowNodeAnalysisSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new List<WorkflowNodeAnalysis>();
        }

        /// <summary>
        /// The insert factory also serves as the mapper, so validation errors from the insert
        /// procedure are reported under WorkflowNodeAnalysis property names.
        /// </summary>
        public void Add(WorkflowNodeAnalysis workflowNodeAnalysis)
        {
            WorkflowNodeAnalysisInsertFactory factory = new WorkflowNodeAnalysisInsertFactory();
            try
            {
                base.Add(factory, workflowNodeAnalysis);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        public void Remove(Int32 WorkflowNodeAnalysisID)
        {
            IDeleteFactory<Int32> factory = new WorkflowNodeAnalysisDeleteFactory();
            try
            {
                // Remove and RemoveCustom run the same base Remove and differ only in which delete
                // factory builds the command.
                this.Remove<Int32>(factory, WorkflowNodeAnalysisID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        public void RemoveCustom(Int32 WorkflowNodeAnalysisID)
        {
            IDeleteFactory<Int32> factory = new WorkflowNodeAnalysisDeleteCustomFactory();
            try
            {
                this.Remove<Int32>(factory, WorkflowNodeAnalysisID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        public void Save(WorkflowNodeAnalysis workflowNodeAnalysis)
        {
            WorkflowNodeAnalysisUpdateFactory factory = new WorkflowNodeAnalysisUpdateFactory();
            try
            {
                // The update factory serves as the mapper for any validation error raised while
                // saving.
                base.Save(factory, workflowNodeAnalysis);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
        }

        public List<WorkflowNodeAnalysis> GetManyWorkflowNodeAnalysisByWorkflowNodeID(string WorkflowNodeIDs)
        {
            ISelectionFactory<string> factory = new GetManyWorkFlowNodeAnalysisBYWorkFlowNodeIDSelectionFactory();
            try
            {
                // Rows from the many-by-node procedure are mapped with the single-record row
                // factory, so that procedure must return the columns this factory reads.
                return this.Find<string>(factory, new GetWorkflowNodeAnalysisByWorkflowNodeAnalysisIDFactory(), WorkflowNodeIDs);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new List<WorkflowNodeAnalysis>();
        }

        /// <summary>
        /// Translates a SqlException into a repository exception, and always throws.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            bool wrapException = true;
            // Only user-raised errors are examined further, and their State value selects how each
            // one is translated.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch(ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expected form of the error message: "PropertyName:invalid property value supplied"
                        var strs = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strs[0]), strs[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // wrapException is never set to false, so every other error, including user-raised
            // ones with other states, becomes a RepositoryFailureException.
            if (wrapException)
            {
                throw new RepositoryFailureException(ex);
            }
        }
    }
}
