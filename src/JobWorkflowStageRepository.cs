/*
 * Exposes JobWorkflowStage reads, search, insert, delete and update to callers. Each public method
 * creates the factory for its operation and passes it to the matching method of the base
 * Repository, which runs the database work. Only SqlException is caught; it is translated by
 * HandleSqlException using the same factory as its name mapper. Other exceptions pass to the
 * caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class JobWorkflowStageRepository : Repository<JobWorkflowStage>
	{
		public JobWorkflowStageRepository(string databaseName)
			:base(databaseName)
		{
			
		}
		public List<JobWorkflowStage> GetAllFromJobWorkflowStage()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobWorkflowStageSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// An empty NullableIdentity is passed because this query has no parameters.
				return Find<NullableIdentity>(selectionFactory, new GetAllFromJobWorkflowStageFactory(), nullableIdentity);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<JobWorkflowStage>();
		}
		
		public JobWorkflowStage GetJobWorkflowStageByJobWorkflowStageID(int JobWorkflowStageIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetJobWorkflowStageByJobWorkflowStageIDSelectionFactory();
			try
			{
				return FindOne<int>(selectionFactory,
									new GetJobWorkflowStageByJobWorkflowStageIDFactory(),
									JobWorkflowStageIDField);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new JobWorkflowStage();
		}
		
		
		public List<JobWorkflowStage> GetJobWorkflowStageSearch(int?  jobWorkflowStageID , int?  workflowStageID , int?  workflowID , int?  locationID , int?  stage , int?  currentPage , int?  pageSize , string sortBy)
		{
			ISelectionFactory<GetJobWorkflowStageSearchIdentity> selectionFactory = new GetJobWorkflowStageSearchSelectionFactory();
			try
			{
				GetJobWorkflowStageSearchIdentity nullableIdentity = new GetJobWorkflowStageSearchIdentity(jobWorkflowStageID,  workflowStageID,  workflowID,  locationID,  stage,  currentPage,  pageSize, sortBy);
				return Find<GetJobWorkflowStageSearchIdentity>(selectionFactory, new GetJobWorkflowStageSearchFactory(), nullableIdentity);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<JobWorkflowStage>();
		}
		
		public void Add(JobWorkflowStage jobWorkflowStage)
		{
			JobWorkflowStageInsertFactory addQuery = new JobWorkflowStageInsertFactory();
			try
			{
				// base.Add is called explicitly because this class's own Add overload has a
				// different signature.
				base.Add(addQuery, jobWorkflowStage);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, addQuery);
			}
		}

		public void Remove(int JobWorkflowStageID)
		{
			IDeleteFactory<int> removeQuery = new JobWorkflowStageDeleteFactory();
			try
			{
				Remove<int>(removeQuery, JobWorkflowStageID);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, removeQuery);
			}
		}

		public void Save(JobWorkflowStage jobWorkflowStage)
		{
			JobWorkflowStageUpdateFactory updateFactory = new JobWorkflowStageUpdateFactory();
			try
			{
				base.Save(updateFactory, jobWorkflowStage);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Throws on every path: a validation error, a concurrency violation, or else a
		/// RepositoryFailureException wrapping the original exception.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised errors are classified further; their State tells the validation and
			// concurrency cases apart.
			if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message is expected in the form "parameter:text": for
						// "stage:out of range" the mapper turns "stage" into the property Stage
						// and "out of range" becomes the message. A name the mapper does not know
						// makes it throw ArgumentException instead.
						string[] tokenized = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokenized[0]), tokenized[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// A user-raised error with any other State also ends up here, as does every other
			// SqlException.
			throw new RepositoryFailureException(ex);
		}
	}
}
