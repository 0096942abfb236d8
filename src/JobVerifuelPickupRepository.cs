using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Collections.Generic;
using System.Transactions;
using System.Data.SqlClient;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// The repository that handles all the requests for <see cref="JobVerifuelPickup"/> business entities.
	/// </summary>
	public sealed class JobVerifuelPickupRepository : Repository<JobVerifuelPickup>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="JobVerifuelPickupRepository"/> class.
		/// </summary>
		/// <param name="databaseName">Name of the database to use for repository data calls.</param>
		public JobVerifuelPickupRepository(string databaseName)
			: base(databaseName)			{		}

		#region Get methods
		/// <summary>
		/// Gets All rows from the JobVerifuelPickup table
		/// </summary>
		/// <returns>A collection of <see cref="JobVerifuelPickup"/> that match the criterion.</returns>
		public List<JobVerifuelPickup> GetAllFromJobVerifuelPickup()
		{
			// The factory is created outside the try block so HandleSqlException can use it to map
			// parameter names.
			ISelectionFactory<NullableIdentity> factory = new GetAllFromJobVerifuelPickupSelectionFactory();
			try
			{
				NullableIdentity identity = new NullableIdentity();
				return Find(factory, new GetAllFromJobVerifuelPickupFactory(), identity);
			}
			catch (SqlException sqlEx)
			{
				// HandleSqlException always throws, so the empty list below is reached only to
				// satisfy the compiler.
				HandleSqlException(sqlEx, factory);
			}
			return new List<JobVerifuelPickup>();
		}

		/// <summary>
		/// Gets the JobVerifuelPickup with the given ID.
		/// </summary>
		/// <param name="JobIDField">The Primary Field of the <see cref="JobVerifuelPickup"/> to retrieve.</param>
		/// <returns>A <see cref="JobVerifuelPickup"/> with a matching ID.</returns>
		public JobVerifuelPickup GetJobVerifuelPickupByJobID(Int64 JobIDField)
		{
			ISelectionFactory<Int64> factory = new GetJobVerifuelPickupByJobIDSelectionFactory();
			try
			{
				// When nothing matches, FindOne's own result is returned; the SQL error path never
				// returns, because HandleSqlException throws.
				return FindOne(factory, new GetJobVerifuelPickupByJobIDFactory(), JobIDField);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, factory);
			}
			return new JobVerifuelPickup();
		}

		/// <summary>
		/// Gets a searchable, sortable and partial list of JobVerifuelPickup business entities.
		/// </summary>
		/// <returns>A sortable and partial collection of <see cref="JobVerifuelPickup"/> that match the criterion.</returns>
		public List<JobVerifuelPickup> GetJobVerifuelPickupSearch(long? jobID, string companyName, string emailAddress, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetJobVerifuelPickupSearchIdentity> factory = new GetJobVerifuelPickupSearchSelectionFactory();
			try
			{
				var id = new GetJobVerifuelPickupSearchIdentity(jobID, companyName, emailAddress, flags, currentPage, pageSize, sortBy);
				// The page and sort arguments are passed on without checks; limits are left to the
				// stored procedure.
				return Find(factory, new GetJobVerifuelPickupSearchFactory(), id);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, factory);
			}
			return new List<JobVerifuelPickup>();
		}

		#endregion

		#region AddSaveRemove Methods
		/// <summary>
		/// Adds a new <see cref="JobVerifuelPickup"/> object to the database table.
		/// </summary>
		/// <param name="jobVerifuelPickup">The <see cref="JobVerifuelPickup"/> to add to the database.</param>
		public void Add(JobVerifuelPickup jobVerifuelPickup)
		{
			JobVerifuelPickupInsertFactory factory = new JobVerifuelPickupInsertFactory();
			try
			{
				// Calls the base Add with the insert factory, which also copies the returned JobID
				// back onto the entity.
				Add(factory, jobVerifuelPickup);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, factory);
			}
		}

		/// <summary>
		/// Removes a <see cref="JobVerifuelPickup"/> object from the database.
		/// </summary>
		/// <param name="JobID">The JobID of the <see cref="JobVerifuelPickup"/> object to remove.</param>
		public void Remove(Int64 JobID)
		{
			IDeleteFactory<Int64> factory = new JobVerifuelPickupDeleteFactory();
			try
			{
				Remove(factory, JobID);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, factory);
			}
		}

		/// <summary>
		/// Saves an existing <see cref="JobVerifuelPickup"/> object to the database.
		/// </summary>
		/// <param name="jobVerifuelPickup">The <see cref="JobVerifuelPickup"/> object to save.</param>
		public void Save(JobVerifuelPickup jobVerifuelPickup)
		{
			JobVerifuelPickupUpdateFactory factory = new JobVerifuelPickupUpdateFactory();
			try
			{
				Save(factory, jobVerifuelPickup);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, factory);
			}
		}
		#endregion

		#region ProcessManyXML Methods
        /// <summary>
        /// Adds, updates, or deletes multiple JobVerifuelPickup records based on an XML string.
        /// </summary>
        /// <returns>A collection of the processed <see cref="JobVerifuelPickup"/> records.</returns>
        public List<JobVerifuelPickup> ProcessManyJobVerifuelPickupXML(string itemXML)
        {
			ISelectionFactory<string> factory = new ProcessManyJobVerifuelPickupXMLSelectionFactory();
			try
			{
				// The whole batch goes to the procedure as one XML string, and the rows it returns
				// are mapped back, each with its ActionRequired value.
				return Find(factory, new ProcessManyJobVerifuelPickupXMLFactory(), itemXML);
			}
			catch (SqlException sqlEx)
			{
				HandleSqlException(sqlEx, factory);
			}
			return new List<JobVerifuelPickup>();
        }

		#endregion

		/// <summary>
		/// Handle SQL Exceptions in a consistent fashion.  Database State values are used to
		/// decide which kind of exception has been thrown. [Concurrency|Validation|General] Errors are
		/// all handled here as well as any specially coded Raiserror messages.
		/// </summary>
		/// <param name="ex">The exception to handle.</param>
		/// <param name="mapper">An instance of the <see cref="IDbToBusinessEntityNameMapper"/> that 
		/// can be used to map a database atrribute back to a business entity property.</param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the error number SQL Server gives RAISERROR messages that have no message
			// id, so only these errors are checked for State.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// State 1 messages must read "parameterName:message"; text without a colon
						// makes messages[1] throw IndexOutOfRangeException, and text after a
						// second colon is dropped. For example, "companyName:Required" becomes
						// CompanyName with the message "Required".
						string[] messages = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(
							mapper.MapDbParameterToBusinessEntityProperty(messages[0]), messages[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Other numbers, and 50000 with any other State, all end up as a general repository
			// failure.
			throw new RepositoryFailureException(ex);
		}
	}
}
