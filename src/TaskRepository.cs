using System;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides read and write access to Task objects from/to the underlying data store.
	/// </summary>
	/// <seealso>
	/// <see cref="BusinessEntities.Task">BusinessEntities.Task Class</see>
	/// </seealso>
	public sealed class TaskRepository : Repository<BusinessEntities.Task>
	{
		/// <summary>
		/// Initialises a repository for Task objects
		/// </summary>
		/// <param name="databaseName">The name of the database in the connection file</param>
		public TaskRepository(string databaseName) : base(databaseName) { }

		/// <summary>
		/// Gets all task from the task table.
		/// </summary>
		/// <returns>A list of tasks.</returns>
		/// <seealso>
		/// <see cref="BusinessEntities.Task">Task Class</see>
		/// </seealso>
		public List<BusinessEntities.Task> GetAllFromTask()
		{
			// The selection factory is created outside the try so the catch block can pass it to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromTaskSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();

				// NullableIdentity carries no filter values; the stored procedure is expected to
				// return every row.
				return Find(selectionFactory, new GetAllFromTaskFactory(), nullableIdentity, null);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				// HandleSqlException always throws, so the return below is reached only if a
				// caller's flow ever changes that.
				HandleSqlException(ex, selectionFactory);
			}

			// Never reached in practice, since every SQL error is rethrown as a repository
			// exception.
			return new List<BusinessEntities.Task>();
		}

		/// <summary>
		/// Gets a task from the task table by its task ID.
		/// </summary>
		/// <param name="TaskIDField">The taskID of the task.</param>
		/// <returns>The task.</returns>
		/// <seealso>
		/// <see cref="BusinessEntities.Task">Task Class</see>
		/// </seealso>
		public BusinessEntities.Task GetTaskByTaskID(int TaskIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetTaskByTaskIDSelectionFactory();
			try
			{
				// FindOne is expected to yield one task for the given ID; a missing row is decided
				// by the base repository, not here.
				return FindOne(selectionFactory, new GetTaskByTaskIDFactory(), TaskIDField, null);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			// Never reached, because HandleSqlException always throws; it only satisfies the
			// compiler's return check.
			return new BusinessEntities.Task();
		}

		/// <summary>
		/// Searches the task table.
		/// </summary>
		/// <param name="divisionID">The divisionID of the task category.</param>
		/// <param name="category">The category name.</param>
		/// <param name="description">The category description.</param>
		/// <param name="active">The active status.</param>
		/// <param name="flags">The bit flags.</param>
		/// <param name="type">The type.</param>
		/// <param name="currentPage">The page number to start returning results at.</param>
		/// <param name="pageSize">The number of results per page.</param>
		/// <param name="sortBy">Sort the list by designated fieldname.</param>
		/// <returns>A list of tasks.</returns>
		/// <seealso>
		/// <see cref="BusinessEntities.Task">Task Class</see>
		/// </seealso>
		public List<BusinessEntities.Task> GetTaskSearch(short? divisionID, string category, string description, bool? active, int? flags, string type, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetTaskSearchIdentity> selectionFactory = new GetTaskSearchSelectionFactory();
			try
			{
				// Every argument may be null, letting the stored procedure treat an absent value
				// as no filter; currentPage and pageSize are passed through unchanged.
				GetTaskSearchIdentity getTaskSearchIdentity = new GetTaskSearchIdentity(divisionID, category, description, active, flags, type, currentPage, pageSize, sortBy);

				return Find(selectionFactory, new GetTaskSearchFactory(), getTaskSearchIdentity, null);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<BusinessEntities.Task>();
		}

		/// <summary>
		/// Adds a task to the task table.
		/// </summary>
		/// <param name="task">The task.</param>
		/// <seealso>
		/// <see cref="BusinessEntities.Task">Task Class</see>
		/// </seealso>
		public void Add(BusinessEntities.Task task)
		{
			TaskInsertFactory insertFactory = new TaskInsertFactory();
			try
			{
				// The insert factory also maps database parameter names, so validation errors name
				// Task properties.
				Add(insertFactory, task, null);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, insertFactory);
			}
		}

		/// <summary>
		/// Removes a task from the task table.
		/// </summary>
		/// <param name="TaskID">The TaskID of the task.</param>
		/// <seealso>
		/// <see cref="BusinessEntities.Task">Task Class</see>
		/// </seealso>
		public void Remove(int TaskID)
		{
			IDeleteFactory<int> deleteFactory = new TaskDeleteFactory();
			try
			{
				// The delete factory doubles as the mapper for any validation error raised by the
				// delete.
				Remove(deleteFactory, TaskID, null);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}

		/// <summary>
		/// Updates a task in the task table.
		/// </summary>
		/// <param name="task">The task.</param>
		/// <seealso>
		/// <see cref="BusinessEntities.Task">Task Class</see>
		/// </seealso>
		public void Save(BusinessEntities.Task task)
		{
			TaskUpdateFactory updateFactory = new TaskUpdateFactory();
			try
			{
				// A concurrency clash reported by the update procedure surfaces here as
				// ConcurrencyViolationException.
				Save(updateFactory, task, null);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// This method will process an xml of tasks to insert/retire new task details
		/// into the relevant tables.
		/// </summary>
		/// <param name="itemXML">The XML containing the task request details</param>
		/// <returns>
		/// A list of tasks.
		/// </returns>
		/// <seealso cref="BusinessEntities.Task">Task Class</seealso>
		public List<BusinessEntities.Task> ProcessManyTaskXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManyTaskXMLSelectionFactory();
			try
			{
				// The whole XML batch goes in one call, so one SQL error fails the entire batch
				// rather than single items.
				return Find(selectionFactory, new ProcessManyTaskXMLFactory(), itemXML, null);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<BusinessEntities.Task>();
		}

		#region - Private Exception Handling Methods -

		/// <summary>
		/// Always throws: number 50000 with state 1 becomes a validation error, state 2 a
		/// concurrency error, and anything else a general repository failure.
		/// </summary>
		private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // custom error from sql
			{
				if (ex.State == SQLServer.ErrorCodes.ValidationError) // validation error
				{
					// State = 1 identifies validation error
					string[] arrayError = ex.Errors[0].Message.Split(':');

					// The message must look like "parameter:text"; for example "category:Required"
					// maps to property Category with text "Required". A message without a colon
					// would make arrayError[1] throw IndexOutOfRangeException.
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(arrayError[0]), arrayError[1], ex);
				}
				else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError) // optimistic concurrency error
				{
					// State = 2 identifies optimistic concurrency error
					throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// Covers system errors and custom 50000 errors whose state is neither 1 nor 2.
			throw new RepositoryFailureException(ex);
		}

		#endregion
	}
}
