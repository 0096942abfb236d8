/*
 * Public data-access entry point for JobTemplateWorksheetMessage records. Each method creates the
 * matching selection, insert, update or delete factory and hands it to a base Repository
 * operation. Any SqlException goes to HandleSqlException together with that same factory, used as
 * the parameter-name mapper. HandleSqlException always throws, so a database error reaches the
 * caller as a repository exception rather than a SqlException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class JobTemplateWorksheetMessageRepository : Repository<JobTemplateWorksheetMessage>
	{
		/// <summary>
		/// The database name is passed straight to the base Repository, which resolves the
		/// connection from it.
		/// </summary>
		public JobTemplateWorksheetMessageRepository(string databaseName)
			: base(databaseName)
		{
		}

		public List<JobTemplateWorksheetMessage> GetAllFromJobTemplateWorksheetMessage()
		{
			// The selection factory is created outside the try block so the catch handler can use
			// it as the name mapper.
			GetAllFromJobTemplateWorksheetMessageSelectionFactory selectionFactory = new GetAllFromJobTemplateWorksheetMessageSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// An empty NullableIdentity stands in for the absent key of a parameterless query.
				return Find<NullableIdentity>(selectionFactory, new GetAllFromJobTemplateWorksheetMessageFactory(), nullableIdentity, null); 
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}
			return new List<JobTemplateWorksheetMessage>();
		}

		public JobTemplateWorksheetMessage GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageID(int jobTemplateWorksheetMessageID)
		{
			GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageIDSelectionFactory selectionFactory = new GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageIDSelectionFactory();
			try
			{
				// FindOne runs the ID lookup and builds one entity with the paired domain-object
				// factory.
				return FindOne<int>(selectionFactory, new GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageIDFactory(), jobTemplateWorksheetMessageID, null); 
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}
			return new JobTemplateWorksheetMessage();
		}

		public List<JobTemplateWorksheetMessage> GetJobTemplateWorksheetMessageSearch(
				int? JobTemplateWorksheetMessageID, 
				int? jobTemplateID, 
				int? locationID, 
				string digestCode, 
				int? noteID, 
				int? currentPage, 
				int? pageSize, 
				string sortBy
		) {
			GetJobTemplateWorksheetMessageSearchSelectionFactory selectionFactory = new GetJobTemplateWorksheetMessageSearchSelectionFactory();
			try
			{
				// All search criteria, including paging and sort order, travel to the selection
				// factory in one identity object. Null criteria are passed through as null.
				GetJobTemplateWorksheetMessageSearchIdentity getJobTemplateWorksheetMessageSearchIdentity = new GetJobTemplateWorksheetMessageSearchIdentity(JobTemplateWorksheetMessageID, jobTemplateID, locationID, digestCode, noteID, currentPage, pageSize, sortBy);
				return Find<GetJobTemplateWorksheetMessageSearchIdentity>(selectionFactory, new GetJobTemplateWorksheetMessageSearchFactory(), getJobTemplateWorksheetMessageSearchIdentity, null); 
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, selectionFactory);
			}
			return new List<JobTemplateWorksheetMessage>();
		}

		public void Add(JobTemplateWorksheetMessage jobTemplateWorksheetMessage)
		{
			JobTemplateWorksheetMessageInsertFactory insertFactory = new JobTemplateWorksheetMessageInsertFactory();
			try
			{
				// Calls the base Add overload that uses the insert factory. That factory's
				// SetNewID is what puts the generated ID into the entity.
				this.Add(insertFactory, jobTemplateWorksheetMessage);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, insertFactory);
			}
		}

		public void Remove(int jobTemplateWorksheetMessageID)
		{
			JobTemplateWorksheetMessageDeleteFactory deleteFactory = new JobTemplateWorksheetMessageDeleteFactory();
			try
			{
				// Deletion needs only the integer key, not the entity.
				this.Remove<int>(deleteFactory, jobTemplateWorksheetMessageID); 
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, deleteFactory);
			}
		}

		public void Save(JobTemplateWorksheetMessage jobTemplateWorksheetMessage)
		{
			JobTemplateWorksheetMessageUpdateFactory updateFactory = new JobTemplateWorksheetMessageUpdateFactory();
			try
			{
				// The update factory sends every field, so the whole stored row is rewritten from
				// the entity.
				this.Save(updateFactory, jobTemplateWorksheetMessage);
			}
			catch (SqlException ex)
			{
				this.HandleSqlException(ex, updateFactory);
			}
		}

		/// <summary>
		/// Turns a SqlException into a repository exception, and every path throws. Only
		/// user-raised errors, meaning an ex.Number equal to SqlUserRaisedError, are sorted by
		/// ex.State. All other SQL errors become a RepositoryFailureException.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			if (SQLServer.ErrorCodes.SqlUserRaisedError == ex.Number)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// Handle Repository Validation
						string[] errorInfo = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorInfo[0]), errorInfo[1], ex);
					// A state marking a concurrency violation keeps the original SQL message and
					// wraps the exception.
					case SQLServer.ErrorCodes.ConcurrencyViolationError: 
						// Handle Concurrency Violation
						throw new ConcurrencyViolationException(ex.Message, ex);
					// Any other state of a user-raised error is reported as a general failure.
					default:
						throw new RepositoryFailureException(ex);
				}
			}
			else 
			{
				throw new RepositoryFailureException(ex);
			}
		}
	}
}
