using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Repository class for <see cref="WorkflowNode"/> class.
    /// </summary>
    public sealed class WorkflowNodeRepository : Repository<WorkflowNode>
    {
        /// <summary>
        /// Public constructor for WorkflowNodeRepository.
        /// </summary>
        public WorkflowNodeRepository(String databaseName) : base(databaseName)
        {
        }

        /// <summary>
        /// Gets all Workflow Nodes.
        /// </summary>
        /// <returns>All Workflow Nodes.</returns>
        public List<WorkflowNode> GetAllFromWorkflowNode()
        {
            // All public methods follow the same pattern. Only a SqlException is translated; any
            // other exception type propagates unchanged.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromWorkflowNodeSelectionFactory();

            try
            {
                // Retrieve a list with all domain entities that match the supplied search criteria.
                return this.Find(selectionFactory, new GetAllFromWorkflowNodeFactory(), new NullableIdentity());
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws. The return after the catch block exists only
                // to satisfy the compiler and never runs after an error.
                HandleSqlException(ex, selectionFactory);
            }

            // An empty list is returned here only on paths the compiler cannot rule out. When a
            // SqlException occurs, callers get an exception instead of this list.
            return new List<WorkflowNode>();
        }
        /// <summary>
        /// Gets the Workflow Node by WorkflowNodeID.
        /// </summary>
        /// <param name="WorkflowNodeIDField">The WorkflowNode ID.</param>
        /// <returns>A <see cref="WorkflowNode"/> object.</returns>
        public WorkflowNode GetWorkflowNodeByWorkflowNodeID(Int32 WorkflowNodeIDField)
        {
            ISelectionFactory<Int32> selectionFactory = new GetWorkflowNodeByWorkflowNodeIDSelectionFactory();

            try
            {
                // Retrieve a unique instantiation of the domain entity identified by the supplied fields.
                return this.FindOne(selectionFactory, new GetWorkflowNodeByWorkflowNodeIDFactory(), WorkflowNodeIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // As in the other methods, this default node is returned only on paths the compiler
            // cannot rule out. A SqlException still ends in a thrown exception.
            return new WorkflowNode();
        }

        /// <summary>
        /// Gets the Workflow Node search.
        /// </summary>
        /// <param name="workflowNodeID">The workflow node ID.</param>
        /// <param name="workflowNodeName">Name of the workflow node.</param>
        /// <param name="parentWorkflowNodeID">The parent workflow node ID.</param>
        /// <param name="workflowID">The workflow ID.</param>
        /// <param name="sampleType">Type of the sample.</param>
        /// <param name="flowName">Name of the flow.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="flagsOperator">The flags operator.</param>
        /// <param name="locationID">The location ID.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        /// <returns>List of <see cref="WorkflowNode"/> objects.</returns>
        public List<WorkflowNode> GetWorkflowNodeSearch(Int32? workflowNodeID, String workflowNodeName, Int32? parentWorkflowNodeID, Int32? workflowID, String sampleType, 
            String flowName, Int32? flags, Int32? flagsOperator, Int32? locationID, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ISelectionFactory<GetWorkflowNodeSearchIdentity> selectionFactory = new GetWorkflowNodeSearchSelectionFactory();

            try
            {
                // Retrieve a list with all domain entities that match the supplied search criteria.
                var identity = new GetWorkflowNodeSearchIdentity(workflowNodeID, workflowNodeName, parentWorkflowNodeID, workflowID, sampleType,                                                         flowName, flags, flagsOperator, locationID, currentPage, pageSize, sortBy);
                // The identity is built inside the try block, but its constructor does no database
                // work. Only the Find call can raise a SqlException.
                return this.Find(selectionFactory, new GetWorkflowNodeSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
           
            return new List<WorkflowNode>();
        }
               
        /// <summary>
        /// Adds the specified <see cref="WorkflowNode"/> to the database.
        /// </summary>
        /// <param name="workflowNode">A <see cref="WorkflowNode"/> object.</param>
        public void Add(WorkflowNode workflowNode)
        {
            // The factory is created before the try block so that HandleSqlException can use its
            // name mapper to translate validation errors on insert.
            WorkflowNodeInsertFactory insertFactory = new WorkflowNodeInsertFactory();
            try
            {
                // Insert a new instantiation of the domain entity.
                Add(insertFactory, workflowNode);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes the specified <see cref="WorkflowNode"/> from the database.
        /// </summary>
        /// <param name="WorkflowNodeID">The WorkflowNode ID.</param>
        public void Remove(Int32 WorkflowNodeID)
        {
            IDeleteFactory<Int32> deleteFactory = new WorkflowNodeDeleteFactory();
            try
            {
                // Delete the instantiation of the domain entity identified by the supplied fields.
                Remove(deleteFactory, WorkflowNodeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Removes the specified <see cref="WorkflowNode"/> from the database.
        /// </summary>
        /// <param name="WorkflowNodeID">The WorkflowNode ID.</param>
        public void RemoveCustom(Int32 WorkflowNodeID)
        {
            IDeleteFactory<Int32> deleteFactory = new WorkflowNodeDeleteCustomFactory();
            try
            {
                // Delete the instantiation of the domain entity identified by the supplied fields.
                Remove(deleteFactory, WorkflowNodeID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Saves the specified <see cref="WorkflowNode"/> in the database.
        /// </summary>
        /// <param name="workflowNode">The <see cref="WorkflowNode"/>.</param>
        public void Save(WorkflowNode workflowNode)
        {
            // The update factory is also passed as the mapper. It must therefore recognize every
            // parameter name the update procedure can report in a validation error.
            WorkflowNodeUpdateFactory saveFactory = new WorkflowNodeUpdateFactory();
            try
            {
                // Save the updated domain entity identified by the supplied fields.
                Save(saveFactory, workflowNode);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, saveFactory);
            }
        }


        public void UpdateWorkflowNodesXML(string xml)
        {
            WorkflowNodeUpdateXMLFactory xmlFactory = new WorkflowNodeUpdateXMLFactory();
            try
            {
                //updating the nodes
                Remove(xmlFactory, xml);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, xmlFactory);
            }
        }

        /// <summary>
        /// Handles the SQL exception thrown by the database.
        /// </summary>
        /// <param name="ex">An exception of type <see cref="SqlException"/>.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the SQL Server error number for a RAISERROR with custom text. Any other
            // number, or state 50000 with a state other than 1 or 2, becomes a
            // RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        {
                            // State 1 expects the message in the form "parameter:text", for
                            // example "flowName:Required" maps to FlowName with the text
                            // "Required". With no colon, pair[1] throws IndexOutOfRangeException.
                            // With extra colons, only the part before the second colon is kept.
                            string[] pair = ex.Errors[0].Message.Split(':');
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(pair[0]),
                                                                    pair[1],
                                                                    ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        {
                            // State 2 signals a concurrency conflict. The database message is
                            // passed through unchanged.
                            throw new ConcurrencyViolationException(ex.Message, ex);
                        }
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
