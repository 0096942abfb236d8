using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is used to provide all database commands involving the TransactionLogEvent business entity
	/// for the data access layer.
	/// </summary>
	public sealed class TransactionLogEventRepository : Repository<TransactionLogEvent>
	{
		/// <summary>
		/// The constructor to create an instance of the TransactionLogEventRepository
		/// </summary>
		/// <param name="databaseName">The database name that this repository is operating on.</param>
		public TransactionLogEventRepository(string databaseName)
			: base(databaseName)
		{
		}



		/// <summary>
		/// This gets the list of transactionLogEvents from the database by calling the GetAllFromTransactionLogEventSelectionFactory and the GetAllFromTransactionLogEventFactory.
		/// </summary>
		/// <returns>A list of all transactionLogEvents in the database.</returns>
		
		public List<TransactionLogEvent> GetAllFromTransactionLogEvent()
		{
			// The factory is created outside the try block so that the catch can hand it to
			// HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> factory = new GetAllFromTransactionLogEventSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity=new NullableIdentity();
				
				// NullableIdentity carries no criteria, because the list procedure takes no
				// parameters.
				return Find(factory, new GetAllFromTransactionLogEventFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				// HandleSqlException ends in a throw on every path, so the empty list below is
				// never returned. It is there only because the compiler requires a value on this
				// path.
				HandleSqlException(ex, factory);
				return new List<TransactionLogEvent>();
			}
		}
		/// <summary>
		/// This gets a transactionLogEvent from the database by calling the GetTransactionLogEventByTransactionLogEventIDSelectionFactory and the GetTransactionLogEventByTransactionLogEventIDFactory.
		/// </summary>
		/// <returns>A transactionLogEvent in the database.</returns>
		
		public TransactionLogEvent GetTransactionLogEventByTransactionLogEventID(Int64 TransactionLogEventIDField)
		{
			ISelectionFactory<Int64> factory = new GetTransactionLogEventByTransactionLogEventIDSelectionFactory();
			try
			{
				// FindOne is given the key as the whole selection identity.
				return FindOne(factory, new GetTransactionLogEventByTransactionLogEventIDFactory(), TransactionLogEventIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
				// This line is never reached, because the call above always throws.
				return new TransactionLogEvent();
			}
		}
		/// <summary>
		/// This searches for transactionLogEvent in the database by calling the GetTransactionLogEventSearchSelectionFactory and the GetTransactionLogEventSearchFactory.
		/// </summary>
		/// <returns>A list of transactionLogEvent that meet the search criteria.</returns>
		
		public List<TransactionLogEvent> GetTransactionLogEventSearch(Int64? transactionLogEventID, string belongTo, string recordID, string logLevel, Boolean? outCome, Int32? flags, DateTime? createdOn, string createdBy, string lastUpdatedBy, Int32? currentPage, Int32? pageSize, string sortBy)
		{
			ISelectionFactory<GetTransactionLogEventSearchIdentity> factory = new GetTransactionLogEventSearchSelectionFactory();
			try
			{
				// Every filter is nullable, so a caller can leave out any subset of criteria.
				// currentPage, pageSize and sortBy go to the procedure along with the filters,
				// which means any paging and ordering is done in the database.
				GetTransactionLogEventSearchIdentity getTransactionLogEventSearchIdentity = new GetTransactionLogEventSearchIdentity(transactionLogEventID, belongTo, recordID, logLevel, outCome, flags, createdOn, createdBy, lastUpdatedBy, currentPage, pageSize, sortBy);
				return Find(factory, new GetTransactionLogEventSearchFactory(), getTransactionLogEventSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
				return new List<TransactionLogEvent>();
			}
		}
		
		/// <summary>
		/// Calls the Add method
		/// </summary>
		/// <param name="transactionLogEvent">The transactionLogEvent to add to the database.</param>
		
		public void Add(TransactionLogEvent transactionLogEvent)
		{
			TransactionLogEventInsertFactory insertFactory = new TransactionLogEventInsertFactory();
			try
			{
				// This calls the inherited generic Add, which uses the insert factory to build the
				// command and write back the generated key.
				Add(insertFactory, transactionLogEvent);
			}
			catch (SqlException ex)
			{
				// A SqlException never passes out of this method. It always comes back out as one
				// of the repository exception types.
				HandleSqlException(ex, insertFactory);
			}
		}
		
		/// <summary>
		/// This creates a new TransactionLogEventDeleteFactory() and removes the TransactionLogEvent.
		/// </summary>
		/// <param name="TransactionLogEventID">The TransactionLogEventID of the TransactionLogEvent to be deleted.</param>
		///
		public void Remove(Int64 TransactionLogEventID)
		{
			IDeleteFactory<Int64> factory = new TransactionLogEventDeleteFactory();
			try
			{
				Remove(factory, TransactionLogEventID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}
		
		/// <summary>
		/// Calls the Save method
		/// </summary>
		/// <param name="transactionLogEvent">The transactionLogEvent to save to the database.</param>
		///
		public void Save(TransactionLogEvent transactionLogEvent)
		{
			TransactionLogEventUpdateFactory updateFactory = new TransactionLogEventUpdateFactory();
			try
			{
				// The inherited Save runs the update procedure. A stale copy of the row is
				// reported by the database and comes back from HandleSqlException as
				// ConcurrencyViolationException.
				Save(updateFactory, transactionLogEvent);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updateFactory);
			}
		}
		
		/// <summary>
		/// This gets a list of TransactionLogEvents from the database
		/// by calling the ProcessManyTransactionLogEventXMLSelectionFactory and
		/// the ProcessManyTransactionLogEventXMLFactory.
		/// </summary>
		/// <returns>A list of TransactionLogEvent in the database.</returns>
		///
		public List<TransactionLogEvent> ProcessManyTransactionLogEventXML(string itemXML)
		{
			// The whole batch goes to the procedure as one XML string, and the rows it returns are
			// mapped the same way as a search result.
			ISelectionFactory<string> factory = new ProcessManyTransactionLogEventXMLSelectionFactory();
			try
			{
				return Find(factory, new ProcessManyTransactionLogEventXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
				return new List<TransactionLogEvent>();
			}
		}


		/// <summary>
		/// This turns sqlexceptions into repository specific exceptions.
		///
		/// The method handles 3 types of sql based exceptions.
		///
		/// First it handles any validation error that might have been raised by
		/// the database and turns it into a RepositoryValidationException.
		///
		/// Second it handles concurrency violations raised by the database, which ensure that a stale
		/// object can not be saved back to the database.
		///
		/// Third it handles all other exceptions as a repository failure.
		/// </summary>
		/// <param name="ex">The sql exception to handle.</param>
		/// <param name="mapper">Maps db parameters to business entity properties.</param>
		/// <exception cref="RepositoryValidationException">If it is a sql validation exception
		/// that should be converted into an <see cref="RepositoryValidationException"/></exception>
		/// <exception cref="ConcurrencyViolationException">If it is a sql concurrency exception
		/// that should be converted into an <see cref="ConcurrencyViolationException"/></exception>
		/// <exception cref="RepositoryFailureException">If it is a sql exception
		/// that should be converted into an <see cref="RepositoryFailureException"/></exception>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the error number SQL Server gives to messages raised with custom text. The
			// State value is what tells a validation error apart from a concurrency error.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// For state 1 the message must take the form "parameterName:text", for
						// example "logLevel:Required", which maps to property LogLevel with the
						// message "Required". A message with no colon makes messageParts[1] throw
						// IndexOutOfRangeException. An unknown name makes the mapper throw
						// ArgumentException. Text after a second colon is dropped.
						string[] messageParts = ex.Errors[0].Message.Split(':');
						throw new RepositoryValidationException(
							mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]),
							messageParts[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// A 50000 error with any other state also ends up here, and so does every other error
			// number.
			throw new RepositoryFailureException(ex);
		}
	}
}
