using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This type supports the framework infrastructure and is not intended to be used directly from your code. 
    /// This type manages the persistence for the Workflow business entity.
    /// </summary>
    public sealed class WorkflowRepository : Repository<Workflow>
    {
				#region Construction
				
        /// <summary>
        /// This constructor is used to initialize the new repository.
        /// </summary>
        public WorkflowRepository(string databaseName) : base(databaseName)
        {
        }

				#endregion

        #region Finder Methods
		
        /// <summary>
        /// This method retrieves a collection of Workflow business entities.
        /// </summary>
        /// <returns>The collection of Workflow business entities that were retrieved.</returns>
        public List<Workflow> GetAllFromWorkflow()
        {
            // The factory is created outside the try block so the catch can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromWorkflowSelectionFactory();

            try
            {
                NullableIdentity identity = new NullableIdentity();
                // GetAllFromWorkflow takes no parameters, so an empty NullableIdentity serves as
                // the key.
                return Find(factory, new GetAllFromWorkflowFactory(), identity, null);
            }
            catch (SqlException ex)
            {     
                HandleSqlException(ex, factory);
            }

            // This line is reached only if HandleSqlException returns, but every path in that
            // method throws.
            return new List<Workflow>();
        }
        
        /// <summary>
        /// This method retrieves a Workflow business entity for the given WorkflowIDField.
        /// </summary>
        /// <param name="WorkflowIDField">Identifies the Workflow business entity to be retrieved.</param>
        /// <returns>The Workflow business entity that was retrieved.</returns>
        public Workflow GetWorkflowByWorkflowID(int WorkflowIDField)
        {
            ISelectionFactory<int> factory = new GetWorkflowByWorkflowIDSelectionFactory();

            try
            {
                return FindOne(factory, new GetWorkflowByWorkflowIDFactory(), WorkflowIDField, null);
            }
            catch (SqlException ex)
            {     
                HandleSqlException(ex, factory);
            }

            // This line is likewise reached only if HandleSqlException returns. It returns an
            // empty Workflow rather than null.
            return new Workflow();
        }
        
        /// <summary>
        /// This method retrieves a collection of Workflow business entities.
        /// </summary>
        /// <param name="workflowID">The WorkflowID search criteria.</param>
        /// <param name="workflowName">The WorkflowName search criteria.</param>
        /// <param name="clientID">The ClientID search criteria.</param>
        /// <param name="programName">The ProgramName search criteria.</param>
        /// <param name="flags">The Flags search criteria.</param>
        /// <param name="flagsOperator">The FlagsOperator search criteria.</param>
        /// <param name="locationID">The LocationID search criteria.</param>
        /// <param name="approvedBy">The ApprovedBy search criteria.</param>
        /// <param name="approvedOn">The ApprovedOn search criteria.</param>
        /// <param name="currentPage">The CurrentPage search criteria.</param>
        /// <param name="pageSize">The PageSize search criteria.</param>
        /// <param name="sortBy">The SortBy search criteria.</param>
        /// <returns>The collection of Workflow business entities that were retrieved.</returns>
        public List<Workflow> GetWorkflowSearch(Nullable<int> workflowID, string workflowName, Nullable<int> clientID, string programName, Nullable<int> flags, Nullable<int> flagsOperator, Nullable<int> locationID, string approvedBy, Nullable<DateTime> approvedOn, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            ISelectionFactory<GetWorkflowSearchIdentity> factory = new GetWorkflowSearchSelectionFactory();

            try
            {
                // The identity carries all twelve criteria unchanged, so every null argument is
                // passed on as null. Paging and sorting are applied inside the procedure.
                GetWorkflowSearchIdentity identity = new GetWorkflowSearchIdentity(workflowID, workflowName, clientID, programName, flags, flagsOperator, locationID, approvedBy, approvedOn, currentPage, pageSize, sortBy);
                return Find(factory, new GetWorkflowSearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {     
                HandleSqlException(ex, factory);
            }

            return new List<Workflow>();
        }

        #endregion

		#region Add/Remove/Save Methods

        /// <summary>
        /// This method takes an instance of a Workflow business entity and invokes the
        /// data access logic to insert that information in the underlying database.
        /// </summary>
        /// <param name="workflow">The instance of the Workflow business entity that is
        /// to be inserted.</param>
        public void Add(Workflow workflow)
        {
						WorkflowInsertFactory factory = new WorkflowInsertFactory();

            try
            {
                Add(factory, workflow, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
      
        /// <summary>
        /// This method takes the given key information and invokes the
        /// data access logic to remove that instance from underlying persistence.
        /// </summary>
        /// <param name="WorkflowID">Identifies the instance of the Workflow business entity that
        /// is to be deleted.</param>
        public void Remove(int WorkflowID)
        {
            IDeleteFactory<int> factory = new WorkflowDeleteFactory();
            try
            {
                Remove(factory, WorkflowID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// This method takes the given key information and invokes the
        /// data access logic to remove that instance from underlying persistence.
        /// </summary>
        /// <param name="WorkflowID">Identifies the instance of the Workflow business entity that
        /// is to be deleted.</param>
        public void RemoveCustom(int WorkflowID)
        {
            // This method matches Remove except that it uses WorkflowDeleteCustomFactory, so it
            // runs a different delete command for the same key.
            IDeleteFactory<int> factory = new WorkflowDeleteCustomFactory();
            try
            {
                Remove(factory, WorkflowID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// This method takes an instance of a Workflow business entity and invokes the
        /// data access logic to update the underlying database.
        /// </summary>
        /// <param name="workflow">The Workflow that is to be updated.</param>
        public void Save(Workflow workflow)
        {
            WorkflowUpdateFactory factory = new WorkflowUpdateFactory();

            try
            {
                // Concurrency conflicts come back as error 50000 with state 2 and surface as
                // ConcurrencyViolationException.
                Save(factory, workflow, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        #endregion
		
        #region Exception Handling  

        /// <summary>
        /// This method performs any processing required to handle the given DB exception. 
        /// </summary>
        /// <param name="ex">An explanation of why the exception occurred.</param>
        /// <param name="mapper">Supports mapping column names to business entity property names.</param>
        private void HandleSqlException(
            SqlException ex, 
            IDbToBusinessEntityNameMapper mapper)
        {
            // Error number 50000 is the number SQL Server gives to RAISERROR calls that pass a
            // message string. The procedures use the state value to say what kind of failure it
            // is.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)        
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // A state 1 message is expected in the form "parameterName:message". Only
                        // the first two parts are used, so text after a second colon is dropped. A
                        // message with no colon gives a one-element array, and parts[1] then
                        // throws IndexOutOfRangeException.
                        string[] parts =
                            ex.Errors[0].Message.Split(new char[] { ':' });
                        // The prefix is mapped to a property name through the factory, so it must
                        // be one of that factory's parameter names, or ArgumentException escapes
                        // instead.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            
            // Any other error number, or error 50000 with a state other than 1 or 2, ends here.
            throw new RepositoryFailureException(ex);
        }

        #endregion
    }
}
