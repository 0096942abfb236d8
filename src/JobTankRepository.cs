using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// The data access routines for the JobTank business entity.
	/// </summary>
	public sealed class JobTankRepository : Repository<JobTank>
    {
        /// <summary>
		/// Initializes a new instance of the <see cref="JobTankRepository"/> class.
		/// </summary>
		/// <param name="databaseName">
		/// The logical name of the database that this repository is to operate on.
		/// This must exactly match the logical name of a database as configured in
		/// the application's configuration file.
		/// </param>
		public JobTankRepository(string databaseName)
			: base(databaseName)
		{
		}

		/// <summary>
		/// Gets all the records for the JobTank business entity.
		/// </summary>
		/// <returns>
		/// All the JobTank business entities.
		/// </returns>
		public List<JobTank> GetAllFromJobTank()
		{
			// Each public method creates its strategy or factory before the try block. That way
			// the same object can be handed to HandleSqlException as its name mapper.
			ISelectionFactory<NullableIdentity> selectionStrategy = new GetAllFromJobTankSelectionFactory();
			try
			{
				NullableIdentity getAllFromJobTankSelectionArgsIdentity = new NullableIdentity();
				return Find<NullableIdentity>(
						selectionStrategy,
						new GetAllFromJobTankFactory(),
						getAllFromJobTankSelectionArgsIdentity);
			}
			catch(SqlException ex)
			{
				// HandleSqlException always throws, so the fallback return after the catch is
				// never reached. It exists only to satisfy the compiler.
				HandleSqlException(ex, selectionStrategy);
			}

			return new List<JobTank>();
		}

		/// <summary>
		/// Gets a single record for the JobTank business entity.
		/// </summary>
		/// <param name="JobTankIDField">
		/// The primary key for the record in the database to return.
		/// </param>
		/// <returns>
		/// The requested JobTank business entity or a new instance of the business
		/// entity if that key is not found.
		/// </returns>
		public JobTank GetJobTankByJobTankID(long JobTankIDField)
		{
			ISelectionFactory<long> selectionStrategy = new GetJobTankByJobTankIDSelectionFactory();
			try
			{
				// The XML comment promises a new JobTank when the key is not found, but whether
				// that happens depends on FindOne, not on the catch below.
				return FindOne<long>(
						selectionStrategy,
						new GetJobTankByJobTankIDFactory(),
						JobTankIDField);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, selectionStrategy);
			}

			return new JobTank();
		}

		/// <summary>
		/// Searches the records for the JobTank business entity.
		/// </summary>
		/// <returns>
		/// The matching JobTank business entities.
		/// </returns>
		public List<JobTank> GetJobTankSearch(
				Nullable<long> jobTankID,
				Nullable<long> jobID,
				string fuelTankID,
				Nullable<int> grade,
				string tankID,
				Nullable<int> flags,
				Nullable<int> currentPage,
				Nullable<int> pageSize,
				string sortBy)
		{
			ISelectionFactory<GetJobTankSearchIdentity> selectionStrategy = new GetJobTankSearchSelectionFactory();
			try
			{
				// Every search filter, the paging and the sort are passed through unchanged. The
				// meaning of null values, page numbering and the accepted sortBy text are left to
				// the procedure.
				GetJobTankSearchIdentity getJobTankSearchSelectionArgsIdentity = new GetJobTankSearchIdentity(jobTankID, jobID, fuelTankID, grade, tankID, flags, currentPage, pageSize, sortBy);
				return Find<GetJobTankSearchIdentity>(
						selectionStrategy,
						new GetJobTankSearchFactory(),
						getJobTankSearchSelectionArgsIdentity);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, selectionStrategy);
			}

			return new List<JobTank>();
		}

		/// <summary>
		/// Adds a new JobTank record to the repository.
		/// </summary>
		/// <param name="jobTank">
		/// The business entity instance to add.
		/// </param>
		public void Add(JobTank jobTank)
		{
			JobTankInsertFactory factory = new JobTankInsertFactory();
			try
			{
				// The factory's SetNewID is what writes the generated JobTankID back into the
				// passed entity.
				Add(factory, jobTank);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Removes an existing JobTank record from the repository.
		/// </summary>
		/// <param name="JobTankID">
		/// The primary key of the record to remove.
		/// </param>
		public void Remove(long JobTankID)
		{
			IDeleteFactory<long> factory = new JobTankDeleteFactory();
			try
			{
				Remove<long>(factory, JobTankID);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		
		/// <summary>
		/// Updates an existing JobTank record in the repository.
		/// </summary>
		/// <param name="jobTank">
		/// The business entity instance containing the data with which to update the record.
		/// </param>
		public void Save(JobTank jobTank)
		{
			JobTankUpdateFactory factory = new JobTankUpdateFactory();
			try
			{
				Save(factory, jobTank);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		/// <summary>
		/// Sends the whole XML string to a single procedure call and returns the rows it produces.
		/// Each row is mapped by ProcessManyJobTankXMLFactory, including ActionRequired.
		/// </summary>
		public List<JobTank> ProcessManyJobTankXML(string itemXML)
		{
			ISelectionFactory<string> selectionStrategy = new ProcessManyJobTankXMLSelectionFactory();
			try
			{
				return Find<string>(
						selectionStrategy,
						new ProcessManyJobTankXMLFactory(),
						itemXML);
			}
			catch(SqlException ex)
			{
				HandleSqlException(ex, selectionStrategy);
			}

			return new List<JobTank>();
		}

		/// <summary>
		/// Handles any SqlException thrown by the data layer by mapping it
		/// to an appropriate data access tier exception.
		/// </summary>
		/// <param name="ex">
		/// The SqlException that was thrown by the data access layer.
		/// </param>
		/// <param name="mapper">
		/// The database name to entity name mapper for the operation that was being attempted
		/// when the SqlException was thrown.
		/// </param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Number 50000 is the error number SQL Server uses for RAISERROR calls that give a
			// message text. The State value chooses how the error is mapped: 1 means a field
			// validation error, 2 means a concurrency conflict. Any other state, or any other
			// number, becomes RepositoryFailureException.
			if(ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch(ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// State 1 expects a message shaped "parameterName:reason", for example
						// "quantity:must be positive", which becomes property Quantity with reason
						// "must be positive". A message with no colon makes parts[1] throw
						// IndexOutOfRangeException. A reason that contains further colons is cut
						// off at the second one.
						string[] parts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
					default:
						break;
				}
			}

			throw new RepositoryFailureException(ex);
		}
    }
}
