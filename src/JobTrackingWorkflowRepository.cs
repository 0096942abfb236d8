using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides data access methods for retrieving, saving, updating and deleting <see cref="JobTrackingWorkflow" /> business entities.
	/// </summary>
	public sealed class JobTrackingWorkflowRepository : Repository<JobTrackingWorkflow>
	{
		/// <summary>
		/// Stores the name of the database connection used by all data access methods in this repository.
		/// </summary>
		private string databaseName;

		/// <summary>
		/// Initialises a new instance of the <see cref="JobTrackingWorkflowRepository" /> class.
		/// </summary>
		/// <param name="databaseName">The name of a database connection defined in the configuration used by all data access methods in this repository.</param>
		public JobTrackingWorkflowRepository(string databaseName)

			: base(databaseName)

		{

			// Kept alongside the name given to the base Repository constructor.
			this.databaseName = databaseName;

		}

		/// <summary>
		/// Gets all <see cref="JobTrackingWorkflow" /> business entities.
		/// </summary>
		/// <see cref="DataAccess.Generic.NullableIdentity" />
		/// <returns>A list of <see cref="JobTrackingWorkflow" /> business entities.</returns>
		public List<JobTrackingWorkflow> GetAllFromJobTrackingWorkflow()
		{
			// Each method creates its own factory before the try block, so the same object can
			// serve as the error mapper in the catch block.
			var dbSelectionFactory = new GetAllFromJobTrackingWorkflowSelectionFactory();
			try
			{
				var nullableIdentity = new NullableIdentity();
				return Find(dbSelectionFactory, new GetAllFromJobTrackingWorkflowFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, dbSelectionFactory);
			}
			// Reached only if HandleSqlException returns without throwing; the shown code of that
			// method always throws.
			return new List<JobTrackingWorkflow>();
		}

		/// <summary>
		/// Finds a <see cref="JobTrackingWorkflow" /> business entity by its ID.
		/// </summary>
		/// <param name="jobTrackingWorkflowIDField">The ID of the <see cref="JobTrackingWorkflow" /> to find.</param>
		/// <returns>The matching <see cref="JobTrackingWorkflow" /> business entity.</returns>
		public JobTrackingWorkflow GetJobTrackingWorkflowByJobTrackingWorkflowID(long jobTrackingWorkflowIDField)
		{
			var dbSelectionFactory = new GetJobTrackingWorkflowByJobTrackingWorkflowIDSelectionFactory();
			try
			{
				// FindOne runs the lookup with the ID; what it returns when no row matches is
				// decided by the base Repository.
				return FindOne(dbSelectionFactory, new GetJobTrackingWorkflowByJobTrackingWorkflowIDFactory(), jobTrackingWorkflowIDField);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, dbSelectionFactory);
			}
			// As in the other methods, this fallback follows a handler that always throws.
			return new JobTrackingWorkflow();
		}

		/// <summary>
		/// Saves a new <see cref="JobTrackingWorkflow" /> business entity to the database.
		/// </summary>
		/// <param name="jobTrackingWorkflow">The <see cref="JobTrackingWorkflow" /> entity to be saved.</param>

		public void Add(JobTrackingWorkflow jobTrackingWorkflow)
		{
			// The insert factory also maps database parameter names for validation errors, so it
			// is passed to HandleSqlException as well.
			var dbInsertFactory = new JobTrackingWorkflowInsertFactory();
			try
			{
				this.Add(dbInsertFactory, jobTrackingWorkflow);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, dbInsertFactory);
			}
		}

		/// <summary>
		/// Deletes an existing <see cref="JobTrackingWorkflow" /> business entity from the database.
		/// </summary>
		/// <param name="jobTrackingWorkflowID">The ID of the <see cref="JobTrackingWorkflow" /> to be removed.</param>
		public void Remove(long jobTrackingWorkflowID)
		{
			var dbDeleteFactory = new JobTrackingWorkflowDeleteFactory();
			try
			{
				this.Remove(dbDeleteFactory, jobTrackingWorkflowID);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, dbDeleteFactory);
			}
		}

		/// <summary>
		/// Updates an existing <see cref="JobTrackingWorkflow" /> business entity in the database.
		/// </summary>
		/// <param name="jobTrackingWorkflow">The <see cref="JobTrackingWorkflow" /> entity to be saved.</param>

		public void Save(JobTrackingWorkflow jobTrackingWorkflow)
		{
			var dbUpdateFactory = new JobTrackingWorkflowUpdateFactory();
			try
			{
				// Save runs the update factory; a State 2 error from the procedure becomes a
				// ConcurrencyViolationException.
				this.Save(dbUpdateFactory, jobTrackingWorkflow);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, dbUpdateFactory);
			}
		}

		/// <summary>
		/// Finds <see cref="JobTrackingWorkflow" /> business entities.
		/// </summary>
		/// <param name="analysisLocationID">The analysis location to filter by.</param>
		/// <param name="jobID">The job to filter by.</param>
		/// <param name="isValid">The validity flag to filter by.</param>
		/// <param name="belongsTo">The owner to filter by.</param>
		/// <param name="recordID">The record to filter by.</param>
		/// <param name="workCenterID">The work center to filter by.</param>
		/// <param name="schemeID">The scheme to filter by.</param>
		/// <param name="currentPage">The page of results to return.</param>
		/// <param name="pageSize">The number of results per page.</param>
		/// <param name="sortBy">The sort order of the results.</param>
		/// <returns>A list of <see cref="JobTrackingWorkflow" /> business entities.</returns>
		public List<JobTrackingWorkflow> GetJobTrackingWorkflowSearch(int? analysisLocationID, long? jobID, bool? isValid, string belongsTo, string recordID, int? workCenterID, int? schemeID, int? currentPage, int? pageSize, string sortBy)
		{
			var dbSelectionFactory = new GetJobTrackingWorkflowSearchSelectionFactory();
			try
			{
				// Null arguments are passed on to the search identity unchanged.
				var getJobTrackingWorkflowSearchIdentity = new GetJobTrackingWorkflowSearchIdentity(analysisLocationID, jobID, isValid, belongsTo, recordID, workCenterID, schemeID, currentPage, pageSize, sortBy);
				return Find(dbSelectionFactory, new GetJobTrackingWorkflowSearchFactory(), getJobTrackingWorkflowSearchIdentity);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, dbSelectionFactory);
			}
			return new List<JobTrackingWorkflow>();
		}

		#region HandleSqlException


		/// <summary>
		/// Checks the error number and State of a SQL exception that has been thrown.
		/// If the error number is 50000 and the State is 1, the error message holds a parameter name and a message and a RepositoryValidationException is thrown,
		/// if the error number is 50000 and the State is 2, a ConcurrencyViolationException is thrown,
		/// otherwise a RepositoryFailureException is thrown.
		/// </summary>
		/// <param name="ex">The <see cref="SqlException"/> thrown from TRY/CATCH block.</param>
		/// <param name="mapper">The <see cref="IDbToBusinessEntityNameMapper"/> used to map the parameter name of a validation error to a business entity property.</param>
		/// <exception cref="RepositoryValidationException">If <paramref name="ex"/> is a validation error the exception is rethrown as a <see cref="RepositoryValidationException"/>.</exception>
		/// <exception cref="ConcurrencyViolationException">If <paramref name="ex"/> is a saved version error the exception is rethrown as a <see cref="ConcurrencyViolationException"/>.</exception>
		/// <exception cref="RepositoryFailureException">If <paramref name="ex"/> is not a validation or saved version error, the exception is rethrown as a <see cref="RepositoryFailureException"/>.</exception>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the error number SQL Server assigns to RAISERROR calls made with a message
			// string.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// A State 1 message is expected in the form "parameterName:message", for
						// example "jobID:Job does not exist". A message with no colon makes
						// validation[1] throw IndexOutOfRangeException, and any text after a
						// second colon is dropped.
						string[] validation = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(validation[0]), validation[1], ex);

					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// State 2 marks a concurrency conflict; the SQL message is passed on as it
						// stands.
						throw new ConcurrencyViolationException(ex.Message, ex);

				}
			}
			// All other errors, including error 50000 with any other State, are wrapped as
			// RepositoryFailureException.
			throw new RepositoryFailureException(ex);
		}

		#endregion



		/// <summary>
		/// Runs InsertJobTrackingXML through the update path, so no generated ID is read back.
		/// </summary>
		public void InsertJobTracking(JobTrackingWorkflow jobTrackingWorkflow)
		{
			var dbUpdateFactory = new JobTrackingWorkflowInsertXMLFactory();
			try
			{
				this.Save(dbUpdateFactory, jobTrackingWorkflow);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, dbUpdateFactory);
			}
		}

		/// <summary>
		/// Sends the whole XML string in one call and maps each row the procedure returns to a
		/// JobTrackingWorkflow.
		/// </summary>
		public List<JobTrackingWorkflow> ProcessManyJobTrackingWorkflowXML(string itemXML)
		{
			var dbSelectionFactory = new ProcessManyJobTrackingWorkflowXMLSelectionFactory();
			try
			{
				return Find(dbSelectionFactory, new ProcessManyJobTrackingWorkflowXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, dbSelectionFactory);
			}
			return new List<JobTrackingWorkflow>();
		}
	}
}
