/*
 * Exposes read, search, insert, delete and update operations for
 * JobWorkflowNodeAnalysisConfiguration entities on top of the base Repository. Each public method
 * creates a fresh selection or command factory and hands it, with a row factory or entity, to a
 * base method. On SqlException it passes the same factory to HandleSqlException as the name
 * mapper. That handler turns a server-raised validation error into an exception naming the entity
 * property, and every other SQL failure into a repository exception.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class JobWorkflowNodeAnalysisConfigurationRepository : Repository<JobWorkflowNodeAnalysisConfiguration>
	{
		public JobWorkflowNodeAnalysisConfigurationRepository(string databaseName) : base(databaseName)
		{
		}

		public List<JobWorkflowNodeAnalysisConfiguration> GetAllFromJobWorkflowNodeAnalysisConfiguration()
		{
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobWorkflowNodeAnalysisConfigurationSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = default(NullableIdentity);
				return Find(selectionFactory, new GetAllFromJobWorkflowNodeAnalysisConfigurationFactory(), nullableIdentity, null);
			}
			catch (SqlException ex)
			{
				// HandleSqlException throws on every path, so a caught SqlException leaves this
				// method as an exception rather than falling through to the empty result below.
				HandleSqlException(ex, selectionFactory);
			}
			return new List<JobWorkflowNodeAnalysisConfiguration>();
		}

		public JobWorkflowNodeAnalysisConfiguration GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationID(int JobWorkflowNodeAnalysisConfigurationIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationIDSelectionFactory();
			try
			{
				return FindOne(selectionFactory, new GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationIDFactory(), JobWorkflowNodeAnalysisConfigurationIDField, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new JobWorkflowNodeAnalysisConfiguration();
		}

		public List<JobWorkflowNodeAnalysisConfiguration> GetJobWorkflowNodeAnalysisConfigurationSearch(long? jobID, int? jobWorkflowNodeAnalysisID, int? locationID, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetJobWorkflowNodeAnalysisConfigurationSearchIdentity> selectionFactory = new GetJobWorkflowNodeAnalysisConfigurationSearchSelectionFactory();
			try
			{
				// The six search arguments are bundled, in the same order, into the identity
				// object that the search selection factory reads.
				GetJobWorkflowNodeAnalysisConfigurationSearchIdentity getJobWorkflowNodeAnalysisConfigurationSearchIdentity = new GetJobWorkflowNodeAnalysisConfigurationSearchIdentity(jobID, jobWorkflowNodeAnalysisID, locationID, currentPage, pageSize, sortBy);
				return Find(selectionFactory, new GetJobWorkflowNodeAnalysisConfigurationSearchFactory(), getJobWorkflowNodeAnalysisConfigurationSearchIdentity, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<JobWorkflowNodeAnalysisConfiguration>();
		}

		public void Add(JobWorkflowNodeAnalysisConfiguration jobWorkflowNodeAnalysisConfiguration)
		{
			JobWorkflowNodeAnalysisConfigurationInsertFactory jobWorkflowNodeAnalysisConfigurationInsertFactory = new JobWorkflowNodeAnalysisConfigurationInsertFactory();
			try
			{
				base.Add(jobWorkflowNodeAnalysisConfigurationInsertFactory, jobWorkflowNodeAnalysisConfiguration, null);
			}
			catch (SqlException ex)
			{
				// The insert factory doubles as the mapper, so validation errors name properties
				// of the entity being added.
				HandleSqlException(ex, jobWorkflowNodeAnalysisConfigurationInsertFactory);
			}
		}

		public void Remove(int JobWorkflowNodeAnalysisConfigurationID)
		{
			IDeleteFactory<int> jobWorkflowNodeAnalysisConfigurationDeleteFactory = new JobWorkflowNodeAnalysisConfigurationDeleteFactory();
			try
			{
				Remove(jobWorkflowNodeAnalysisConfigurationDeleteFactory, JobWorkflowNodeAnalysisConfigurationID, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, jobWorkflowNodeAnalysisConfigurationDeleteFactory);
			}
		}

		public void Save(JobWorkflowNodeAnalysisConfiguration jobWorkflowNodeAnalysisConfiguration)
		{
			JobWorkflowNodeAnalysisConfigurationUpdateFactory jobWorkflowNodeAnalysisConfigurationUpdateFactory = new JobWorkflowNodeAnalysisConfigurationUpdateFactory();
			try
			{
				base.Save(jobWorkflowNodeAnalysisConfigurationUpdateFactory, jobWorkflowNodeAnalysisConfiguration, null);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, jobWorkflowNodeAnalysisConfigurationUpdateFactory);
			}
		}

		/// <summary>
		/// Only user-raised errors (SqlUserRaisedError) are translated by their state. An unmatched
		/// state, or any other error number, becomes a RepositoryFailureException wrapping the
		/// original.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
				case SQLServer.ErrorCodes.ValidationError:
				{
					// The first error's message is expected as "parameter:text". For example,
					// "jobID:some text" splits into "jobID", mapped to "JobID", and "some text".
					// Only the first two pieces are used. A parameter name the mapper doesn't know
					// makes it throw ArgumentException instead.
					string[] array = ex.Errors[0].Message.Split(new char[1]
					{
						':'
					});
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(array[0]), array[1], ex);
				}
				case SQLServer.ErrorCodes.ConcurrencyViolationError:
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			throw new RepositoryFailureException(ex);
		}
	}
}
