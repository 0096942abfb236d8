/*
 * Exposes find, add, remove and save operations for WorkflowStage rows by pairing each stored
 * procedure factory with the base Repository methods Find, FindOne, Add, Remove and Save. Every
 * public method creates its factory before the try block, so that the same object can serve as the
 * name mapper when a SqlException is caught. Each caught SqlException goes to HandleSqlException,
 * which always throws a repository exception. Exceptions of other types pass straight through to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class WorkflowStageRepository : Repository <WorkflowStage>
	{
	        #region Constructors

	        /// <summary>
	        /// databaseName is handed unchanged to the base Repository constructor.
	        /// </summary>
	        public WorkflowStageRepository (string databaseName) : base(databaseName)
	        {
		}

		#endregion

	        #region Find Methods

				public List<WorkflowStage> GetAllFromWorkflowStage()
				{
	             ISelectionFactory<NullableIdentity> factory = new GetAllFromWorkflowStageSelectionFactory();

	            try
	            {
						NullableIdentity nullableIdentity = new NullableIdentity();
					 // The new, empty NullableIdentity fills the identity argument of Find.
					 return Find <NullableIdentity>(factory, new GetAllFromWorkflowStageFactory(), nullableIdentity);
	            }
	            catch(SqlException ex)
	            {
	                HandleSqlException(ex, factory);
	            }

	            // HandleSqlException always throws, so this return only satisfies the compiler's
	            // rule that every path returns a value.
	            return new List <WorkflowStage>();
				}

				public WorkflowStage GetWorkflowStageByWorkflowStageID(int WorkflowStageIDField)
				{
	             ISelectionFactory<int> factory = new GetWorkflowStageByWorkflowStageIDSelectionFactory();

	            try
	            {
					 return FindOne<int>(factory, new GetWorkflowStageByWorkflowStageIDFactory(), WorkflowStageIDField);
	            }
	            catch(SqlException ex)
	            {
	                HandleSqlException(ex, factory);
	            }

	            // As above, this line is never reached after a SqlException, because
	            // HandleSqlException throws.
	            return new WorkflowStage();
				}

				public List<WorkflowStage> GetWorkflowStageSearch(int? workflowStageID, int? workflowID, int? locationID, int? stage, string description, int? eTA, int? clientETA, int? flags, string approvedBy, DateTime? approvedOn, string clientApprovedBy, DateTime? clientApprovedOn, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
				{
	             ISelectionFactory<GetWorkflowStageSearchIdentity> factory = new GetWorkflowStageSearchSelectionFactory();

	            try
	            {
						// Forwards all nineteen arguments positionally, so their order here
						// decides which search field each value fills.
						GetWorkflowStageSearchIdentity getWorkflowStageSearchIdentity = new GetWorkflowStageSearchIdentity(workflowStageID, workflowID, locationID, stage, description, eTA, clientETA, flags, approvedBy, approvedOn, clientApprovedBy, clientApprovedOn, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn, currentPage, pageSize, sortBy);
					 return Find <GetWorkflowStageSearchIdentity>(factory, new GetWorkflowStageSearchFactory(), getWorkflowStageSearchIdentity);
	            }
	            catch(SqlException ex)
	            {
	                HandleSqlException(ex, factory);
	            }

	            return new List <WorkflowStage>();
				}
                
        #endregion

	        #region Add Methods

                public void Add(WorkflowStage workflowStage)
                {
                    WorkflowStageInsertFactory insertFactory = new WorkflowStageInsertFactory();

                    try
                    {
                        Add(insertFactory, workflowStage);
                    }
                    catch (SqlException ex)
                    {
                        HandleSqlException(ex, insertFactory);
                    }
                }
                #endregion

                #region Remove Methods

                public void Remove(int WorkflowStageID)
                {
                    IDeleteFactory <int> deleteFactory = new WorkflowStageDeleteFactory();

                    try
                    {
						Remove <int>(deleteFactory, WorkflowStageID);
					}
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        HandleSqlException(ex,deleteFactory);	
                    }
                }
                #endregion

                #region Save Methods

                public void Save(WorkflowStage workflowStage)
                {
					WorkflowStageUpdateFactory updateFactory = new WorkflowStageUpdateFactory();

                    try
                    {
                        Save(updateFactory, workflowStage);
                    }
                    catch (SqlException ex)
                    {
                        HandleSqlException(ex, updateFactory);
                    }
                }
                #endregion

		#region Private Methods

		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only errors raised by the procedures themselves, identified by SqlUserRaisedError,
			// are sorted by State. Every other SQL error becomes a RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) 
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError :

						// The first error's message is split on ':' into a parameter name and a
						// message text. For 'approvedBy:Required' the mapper gives 'ApprovedBy'
						// and the text is 'Required'. A message with no colon makes
						// messageArray[1] throw IndexOutOfRangeException, and any text after a
						// second colon is dropped.
						string [] messageArray = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageArray[0]), messageArray[1], ex);

					case SQLServer.ErrorCodes.ConcurrencyViolationError :                            
					// Concurrency violations keep the full SQL message.
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// Reached for errors that are not user-raised, and for user-raised errors whose State
			// matches neither case.
			throw new RepositoryFailureException(ex);
		}

		#endregion Private Methods
	}
}
