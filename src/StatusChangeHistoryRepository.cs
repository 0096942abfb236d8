using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    //
    // Summary
    //      Class containing repository operations that target the data tier elements associated with the StatusChangeHistory business entity
    //

    public sealed class StatusChangeHistoryRepository : Repository<StatusChangeHistory>
    {
        //
        // Summary
        //      Constructor.
        //
        public StatusChangeHistoryRepository(string databaseName) : base(databaseName) { }


		/// <summary>
		/// Gets all of the records in the database
		/// </summary>

		public List<StatusChangeHistory> GetAllFromStatusChangeHistory()
		{
			// Construct the database-specific select factory so that the repository will know how to 
			// create the database-specific objects (e.g. SqlCommand) necessary to operate on the underlying 
			// database.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromStatusChangeHistorySelectionFactory();

			// The factory is created outside the try so the catch can pass it to
			// HandleSqlException as the name mapper.
			try
			{
				// Construct the database-specific identity object that contains the relevant information to 
				// find the record (or records) in the database that we are interested in.
				NullableIdentity identity = new NullableIdentity();

				// Construct the mapping object that will automatically map the results of the 
				// query (typically a record returned via a database datareader) to the business entity.
				return Find(selectionFactory, new GetAllFromStatusChangeHistoryFactory(), identity);
			}
			catch (SqlException ex)
			{
				// HandleSqlException always throws, so control never passes from here to the empty
				// list below.
				HandleSqlException(ex, selectionFactory);
			}
			// Only reached by the compiler's view of flow; every SqlException is rethrown as a
			// typed exception above, and other exception types propagate unchanged.
			return new List<StatusChangeHistory>();
		}
		//
		// Summary
		//		Get a StatusChangeHistory business entity from the database based on StatusChangeHistoryID 
		//
		public StatusChangeHistory GetStatusChangeHistoryByStatusChangeHistoryID(int StatusChangeHistoryIDField)
		{
			// Construct the database-specific select factory so that the repository will know how to 
			// create the database-specific objects (e.g. SqlCommand) necessary to operate on the underlying 
			// database.
			ISelectionFactory<int> selectionFactory = new GetStatusChangeHistoryByStatusChangeHistoryIDSelectionFactory();

			// FindOne's result for an identifier with no matching row depends on the base
			// Repository and is returned unchanged here.
			try
			{
				// Construct the domain object factory that will automatically map the results of the 
				// query (typically a record returned via a database datareader) to the business entity.
				return FindOne(selectionFactory, new GetStatusChangeHistoryByStatusChangeHistoryIDFactory(), StatusChangeHistoryIDField);
			}
			catch (SqlException ex)
			{
				// Always throws; the new empty entity below is never returned after a
				// SqlException.
				HandleSqlException(ex, selectionFactory);
			}
			// Reachable only in form: the catch above never completes normally.
			return new StatusChangeHistory();
		}
		//
		// Summary
		//		Gets a list of StatusChangeHistory business entities from the database based on SearchCriteria
		//
		public List<StatusChangeHistory> GetStatusChangeHistorySearch(int? statusChangeHistoryID, string tableName, long? recordID, string fieldName, int? oldStatusID, int? newStatusID, string actionedBy, DateTime? actionedOn, int? currentPage, int? pageSize, string sortBy)
		{
			// Construct the database-specific select factory so that the repository will know how to 
			// create the database-specific objects (e.g. SqlCommand) necessary to operate on the underlying 
			// database.
			ISelectionFactory<GetStatusChangeHistorySearchIdentity> selectionFactory = new GetStatusChangeHistorySearchSelectionFactory();

			// Every criterion may be null; the identity carries the nulls through so the stored
			// procedure decides how an absent filter and absent paging values are treated.
			try
			{
				// Construct the database-specific identity object that contains the relevant information to 
				// find the record (or records) in the database that we are interested in.
				GetStatusChangeHistorySearchIdentity identity = new GetStatusChangeHistorySearchIdentity(statusChangeHistoryID, tableName, recordID, fieldName, oldStatusID, newStatusID, actionedBy, actionedOn, currentPage, pageSize, sortBy);

				// Construct the domain object factory that will automatically map the results of the 
				// query (typically a record returned via a database datareader) to the business entity.
				return Find(selectionFactory, new GetStatusChangeHistorySearchFactory(), identity);
			}
			catch (SqlException ex)
			{
				// Always throws a typed repository exception in place of the SqlException.
				HandleSqlException(ex, selectionFactory);
			}
			return new List<StatusChangeHistory>();
		}
		//
		// Summary
		//		Adds a new StatusChangeHistory to the database
		//
		public void Add(StatusChangeHistory statusChangeHistory)
		{
			// Declared as the concrete type because it serves both as the insert factory and as
			// the name mapper for error translation.
			StatusChangeHistoryInsertFactory insertFactory = new StatusChangeHistoryInsertFactory();

			try
			{
				// Calls the inherited generic Add, not this overload, because the first argument
				// is a factory.
				Add(insertFactory, statusChangeHistory);
			}
			catch (SqlException ex)
			{
				// Validation errors raised by the insert procedure are reported against entity
				// property names through this factory's mapping.
				HandleSqlException(ex, insertFactory);
			}
		}

        //
        // Summary
        //      Removes the specified StatusChangeHistory from the database
        //
        public void Remove(int StatusChangeHistoryID)
        {
            // Kept outside the try so the catch can use it to map parameter names in database
            // errors.
            IDeleteFactory<int> deleteFactory = new StatusChangeHistoryDeleteFactory();

            try
            {
                // Resolves to the inherited Remove taking a delete factory and the identifier.
                Remove(deleteFactory, StatusChangeHistoryID);
            }
            catch (SqlException ex)
            {
                // A failed delete never returns silently; it always surfaces as one of the typed
                // repository exceptions.
                HandleSqlException(ex, deleteFactory);
            }
        }
        //
        // Summary:
        //      Saves changes made to an existing StatusChangeHistory to the database
        //
        public void Save(StatusChangeHistory statusChangeHistory)
        {
            // Also the mapper that turns the update procedure's parameter names into entity
            // property names for validation errors.
            StatusChangeHistoryUpdateFactory updateFactory = new StatusChangeHistoryUpdateFactory();

            try
            {
                // Resolves to the inherited Save that takes an update factory.
                Save(updateFactory, statusChangeHistory);
            }
            catch (SqlException ex)
            {
                // A concurrency conflict raised by the update procedure with state 2 surfaces as
                // ConcurrencyViolationException.
                HandleSqlException(ex, updateFactory);
            }
        }

        //
        // Summary
        //      Uses the provided information to determine the specific kind of SqlException has deen thrown in
        //      the database and throws a more strongly typed exception to the caller.
        //
        // Parameters
        //      ex - the exception thrown by SQL server when running the operation in the database
        //      mapper - used to determine the property name (for LIMS...) or field name (for other databases) being 
        //          modified when validation errors are detected in the database. In the database validation exceptions are 
        //          defined with a "[propertyname/fieldname]:[descriptive error]" format.
        //
        // Exceptions
        //      
        //      RepositoryValidationException - thrown if the database contains a constraint that fails during
        //          the execution of the operation.  The constraint failure could be the result of client-side
        //          data that doesn't meet the server-side requirements, or a change in a business rules that
        //          affects clients.
        //
        //      ConcurrencyViolationException - thrown if optimistic concurrency is being used (typically with LIMS...
        //          databases) and another user has modified the database since the record was last retreived.
        //
        //      RepositoryFailureException - any other exception such as database unavailability, timeouts, etc...
        //
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // if it's a "magic number" error number for errors thrown by our integrity constraints
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // examine the "state" to determine what type of exception it is.
                switch (ex.State)
                {
                    // State 1 is property validation errors.
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error message is split on every colon, so "tableName:must be
                        // set" gives tokens "tableName" and "must be set"; text after a second
                        // colon is dropped, and a message with no colon leaves only one token.
                        string[] tokens = ex.Errors[0].Message.Split(new char[] { ':' });
                        // The mapper throws ArgumentException for a parameter name it does not
                        // know, which then escapes in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokens[0]), tokens[1], ex);

                    // State 2 is optimistic concurrency violation validation errors.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Any other state under error 50000 falls through to the generic failure
                        // below.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every path through this method throws, which is why callers follow it with
            // unreachable return statements.
            throw new RepositoryFailureException(ex);
        }
    }
}
