using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Responsible for SQCWorksheetSchedule repository operations.
	/// </summary>
	public sealed class SQCWorksheetScheduleRepository : Repository<SQCWorksheetSchedule>
	{
		/// <summary>
		/// Construct a repository specifying the database name to connect to
		/// </summary>
		/// <param name="databaseName">Name of the database to connect to</param>
		public SQCWorksheetScheduleRepository(string databaseName) : base(databaseName) { }
		/// <summary>
		/// Get all from SQCWorksheetSchedule repository operations.
		/// </summary>
		public List<SQCWorksheetSchedule> GetAllFromSQCWorksheetSchedule()
		{
			// The factory is created outside the try so the catch can hand it to
			// HandleSqlException for mapping parameter names.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSQCWorksheetScheduleSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// An empty NullableIdentity is passed because the stored procedure takes no
				// parameters.
				return Find(selectionFactory,
                            new GetAllFromSQCWorksheetScheduleFactory(),
                            nullableIdentity);
			}
			catch (SqlException sqlException)
		  {
				// HandleSqlException always throws, so the return below is reached only if that
				// ever changes; callers never see an empty list from a SqlException.
				HandleSqlException(sqlException, selectionFactory);
		  }
		  // Kept so every code path returns a value; the compiler cannot see that
		  // HandleSqlException never returns.
		  return new List<SQCWorksheetSchedule>();
		}
		/// <summary>
		/// Get SQCWorksheetSchedule by SQCWorksheetScheduleID repository operations.
		/// </summary>
		/// <param name="SQCWorksheetScheduleIDField">Parameter sQCWorksheetScheduleIDField for GetSQCWorksheetScheduleBySQCWorksheetScheduleID repository operation</param>
		public SQCWorksheetSchedule GetSQCWorksheetScheduleBySQCWorksheetScheduleID(long SQCWorksheetScheduleIDField)
		{
			// Declared before the try so the catch can reuse it to translate the database
			// parameter name in a validation error.
			ISelectionFactory<long> selectionFactory = new GetSQCWorksheetScheduleBySQCWorksheetScheduleIDSelectionFactory();
			try
			{
				// FindOne runs the query by ID and builds a single entity with the ID mapping
				// factory.
				return FindOne(selectionFactory,
                               new GetSQCWorksheetScheduleBySQCWorksheetScheduleIDFactory(),
                               SQCWorksheetScheduleIDField);
			}
			catch (SqlException sqlException)
		  {
				// This call throws in every case, so a SqlException never turns into a default
				// entity.
				HandleSqlException(sqlException, selectionFactory);
		  }
		  // Only there so every path returns a value; a new, empty entity is never returned after
		  // a SqlException.
		  return new SQCWorksheetSchedule();
		}
		/// <summary>
		/// Get SQCWorksheetSchedule Search repository operations.
		/// </summary>
		/// <param name="sQCWorksheetScheduleID">Parameter sQCWorksheetScheduleID for GetSQCWorksheetScheduleSearch repository operation</param>
		/// <param name="name">Parameter name for GetSQCWorksheetScheduleSearch repository operation</param>
		/// <param name="description">Parameter description for GetSQCWorksheetScheduleSearch repository operation</param>
		/// <param name="active">Parameter active for GetSQCWorksheetScheduleSearch repository operation</param>
		/// <param name="locationID">Parameter locationID for GetSQCWorksheetScheduleSearch repository operation</param>
		/// <param name="divisionID">Parameter divisionID for GetSQCWorksheetScheduleSearch repository operation</param>
		/// <param name="currentPage">Parameter currentPage for GetSQCWorksheetScheduleSearch repository operation</param>
		/// <param name="pageSize">Parameter pageSize for GetSQCWorksheetScheduleSearch repository operation</param>
		/// <param name="sortBy">Parameter sortBy for GetSQCWorksheetScheduleSearch repository operation</param>
		public List<SQCWorksheetSchedule> GetSQCWorksheetScheduleSearch(long? sQCWorksheetScheduleID, string name, string description, bool? active, int? locationID, short? divisionID, int? currentPage, int? pageSize, string sortBy)
		{
			// The selection factory doubles as the name mapper when a validation error comes back
			// from the search procedure.
			ISelectionFactory<GetSQCWorksheetScheduleSearchIdentity> selectionFactory = new GetSQCWorksheetScheduleSearchSelectionFactory();
			try
			{
				// All filters and paging values travel in one identity object; a null filter is
				// passed through as it is, and how it is handled is up to the procedure.
				GetSQCWorksheetScheduleSearchIdentity nullableIdentity = new GetSQCWorksheetScheduleSearchIdentity(sQCWorksheetScheduleID, name, description, active, locationID, divisionID, currentPage, pageSize, sortBy);
				return Find(selectionFactory,
                            new GetSQCWorksheetScheduleSearchFactory(),
                            nullableIdentity);
			}
			catch (SqlException sqlException)
		  {
				HandleSqlException(sqlException, selectionFactory);
		  }
		  // Unreachable while HandleSqlException always throws; it exists to satisfy the compiler.
		  return new List<SQCWorksheetSchedule>();
		}
		/// <summary>
		/// Add SQCWorksheetSchedule repository operation.
		/// </summary>
		/// <param name="sQCWorksheetSchedule">SQCWorksheetSchedule to add</param>
		public void Add(SQCWorksheetSchedule sQCWorksheetSchedule)
		{
			SQCWorksheetScheduleInsertFactory insertFactory = new SQCWorksheetScheduleInsertFactory();
			try
			{
				// Calls the base Add overload that takes a factory, not this method, so there is
				// no recursion.
				Add(insertFactory, sQCWorksheetSchedule);
			}
			catch (SqlException sqlException)
			{
				// A validation error raised here reports the entity property that matches the
				// insert parameter.
				HandleSqlException(sqlException, insertFactory);
			}
		}
		/// <summary>
		/// Remove SQCWorksheetSchedule repository operation.
		/// </summary>
		/// <param name="SQCWorksheetScheduleID">Parameter SQCWorksheetScheduleID for DeleteSQCWorksheetSchedule repository operation</param>
		public void Remove(long SQCWorksheetScheduleID)
		{
			IDeleteFactory<long> deleteFactory = new SQCWorksheetScheduleDeleteFactory();
			try
			{
				// Calls the base Remove overload that takes a factory; the ID is the only
				// parameter sent.
				Remove(deleteFactory, SQCWorksheetScheduleID);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, deleteFactory);
			}
		}
		/// <summary>
		/// Save SQCWorksheetSchedule repository operation.
		/// </summary>
		/// <param name="sQCWorksheetSchedule">SQCWorksheetSchedule to save</param>
		public void Save(SQCWorksheetSchedule sQCWorksheetSchedule)
		{
			SQCWorksheetScheduleUpdateFactory updateFactory = new SQCWorksheetScheduleUpdateFactory();
			try
			{
				// Calls the base Save overload; a concurrency violation raised by the procedure
				// reaches the caller as ConcurrencyViolationException.
				Save(updateFactory, sQCWorksheetSchedule);
			}
			catch (SqlException sqlException)
			{
				HandleSqlException(sqlException, updateFactory);
			}
		}
		/// <summary>
		/// ProcessManySQCWorksheetScheduleXML repository operations.
		/// </summary>
		/// <param name="itemXML">Parameter item XML for ProcessManySQCWorksheetScheduleXML repository operation</param>
		public List<SQCWorksheetSchedule> ProcessManySQCWorksheetScheduleXML(string itemXML)
		{
			ISelectionFactory<string> selectionFactory = new ProcessManySQCWorksheetScheduleXMLSelectionFactory();
			try
			{
				// The whole batch goes to the procedure as one XML string, and the rows it returns
				// are mapped to entities.
				return Find(selectionFactory,
							new ProcessManySQCWorksheetScheduleXMLFactory(),
							itemXML);
			}
			catch (SqlException sqlException)
		  {
				HandleSqlException(sqlException, selectionFactory);
		  }
		  return new List<SQCWorksheetSchedule>();
		}
		/// <summary>
		/// Always throws. It turns a SqlException into a validation, concurrency or general
		/// repository exception, so nothing after a call to it runs.
		/// </summary>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the SQL Server error number for a RAISERROR message given as text; other
            // numbers are treated as general failures.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)    //ex.State here is the # we enter in our RaisError code. This means - if there is a timeout - the state will MASK the ERROR
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The message must look like "parameterName:text". Without a colon,
                        // parts[1] throws IndexOutOfRangeException in place of the validation
                        // exception. Any text after a second colon is dropped.
                        var parts = (ex.Errors[0].Message).Split(':');  //bring in validation message, write to exception to pipe back to caller w/ business entity property name!
                        // The mapper turns the parameter name into a property name; an unknown
                        // name makes it throw ArgumentException.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for other error numbers and for states that match no case.
            throw new RepositoryFailureException(ex);
        }
	}
}
