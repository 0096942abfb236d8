using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the repository for the <see cref="SQCAction"/> type.
    /// </summary>
    public sealed class SQCActionRepository : Repository<SQCAction>
    {
        /// <summary>
        /// Initializes an instance of the <see cref="SQCActionRepository"/> class.
        /// </summary>
        /// <param name="databaseName">The <see cref="String"/> name of the target database.</param>
        public SQCActionRepository(string databaseName)
            : base(databaseName)
        {
        }

	    /// <summary>
		/// Retrieves all instances of the <see cref="SQCAction"/> type.
	    /// </summary>
	    /// <returns>A generic list of <see cref="SQCAction"/> type instances.</returns>
        public List<SQCAction> GetAllFromSQCAction()
		{
			// The factory is declared outside the try because the catch block needs it as the name
			// mapper for error translation.
			ISelectionFactory<NullableIdentity> factory = new GetAllFromSQCActionSelectionFactory();

			try
            {
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(factory, new GetAllFromSQCActionFactory(), nullableIdentity, null);
            }
			catch (SqlException exception)
            {
                // HandleSqlException always throws, so the empty list returned below is never
                // reached on a database error.
                this.HandleSqlException(exception, factory);
            }

			// This return only satisfies the compiler; every SqlException path has already thrown.
			return new List<SQCAction>();
		}

	    /// <summary>
		/// Retrieves an instance of the <see cref="SQCAction"/> type
		/// that has the identifier <c>SQCActionID</c> equal to the 
		/// field value parameter <paramref name="SQCActionIDField"/>.
	    /// </summary>
	    /// <param name="SQCActionIDField">The field value for identifying the instance.</param>
		/// <returns>An instance of the <see cref="SQCAction"/> type.</returns>
        public SQCAction GetSQCActionBySQCActionID(int SQCActionIDField)
        {
			ISelectionFactory<int> factory = new GetSQCActionBySQCActionIDSelectionFactory();
			
			try
            {
				// FindOne's result is returned as it comes; the new SQCAction below is reached
				// only for the compiler's sake, because the handler always throws.
				return FindOne(factory, new GetSQCActionBySQCActionIDFactory(), SQCActionIDField, null);
            }
			catch (SqlException exception)
            {
                this.HandleSqlException(exception, factory);
            }
			
			return new SQCAction();
        }

	    /// <summary>
	    /// Retrieves all instances of the <see cref="SQCAction"/> type.
	    /// </summary>
		/// <param name="sQCActionID">The <see cref="System.Nullable&lt;Int32&gt;"/> value for filtering the results.</param>
		/// <param name="name">The <see cref="System.String"/> value for filtering the results.</param>
		/// <param name="locationID">The <see cref="System.Nullable&lt;Int32&gt;"/> value for filtering the results.</param>
		/// <param name="divisionID">The <see cref="System.Nullable&lt;Int16&gt;"/> value for filtering the results.</param>
		/// <param name="flags">The <see cref="System.Nullable&lt;Int32&gt;"/> value for filtering the results.</param>
		/// <param name="currentPage">The <see cref="System.Nullable&lt;Int32&gt;"/> value for filtering the results.</param>
		/// <param name="pageSize">The <see cref="System.Nullable&lt;Int32&gt;"/> value for filtering the results.</param>
		/// <param name="sortBy">The <see cref="System.String"/> value for filtering the results.</param>
	    /// <returns>A generic list of <see cref="SQCAction"/> type instances.</returns>
        public List<SQCAction> GetSQCActionSearch(int? sQCActionID, string name, int? locationID, short? divisionID, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetSQCActionSearchIdentity> factory = new GetSQCActionSearchSelectionFactory();

			try
            {
				// Paging and sorting are passed through to the procedure untouched; null filters
				// go as database nulls.
				GetSQCActionSearchIdentity condIdentity = new GetSQCActionSearchIdentity(sQCActionID, name, locationID, divisionID, flags, currentPage, pageSize, sortBy);
				return Find(factory, new GetSQCActionSearchFactory(), condIdentity, null);
            }
			catch (SqlException exception)
            {
                this.HandleSqlException(exception, factory);
            }

			return new List<SQCAction>();
		}

        /// <summary>
        /// Inserts the provided instance of the <see cref="SQCAction"/> type.
        /// </summary>
        /// <param name="sQCAction">The instance of the <see cref="SQCAction"/> to insert.</param>
        public void Add(SQCAction sQCAction)
        {
			SQCActionInsertFactory factory = new SQCActionInsertFactory();

			try
            {
                this.Add(factory, sQCAction, null);
            }
			catch (SqlException exception)
            {
                this.HandleSqlException(exception, factory);
            }
        }

        /// <summary>
        /// Deletes the provided instance of the <see cref="SQCAction"/> type.
        /// </summary>
        /// <param name="SQCActionID">The <see cref="Int32"/> value identifying the instance.</param>
        public void Remove(int SQCActionID)
        {
			IDeleteFactory<int> factory = new SQCActionDeleteFactory();

			try
            {
                this.Remove(factory, SQCActionID, null);
            }
			catch (SqlException exception)
            {
                this.HandleSqlException(exception, factory);
            }
        }

        /// <summary>
        /// Updates the provided instance of the <see cref="SQCAction"/> type.
        /// </summary>
        /// <param name="sQCAction">The instance containing the data to update.</param>
        public void Save(SQCAction sQCAction)
        {
			SQCActionUpdateFactory factory = new SQCActionUpdateFactory();

			try
            {
                this.Save(factory, sQCAction, null);
            }
			catch (SqlException exception)
            {
                this.HandleSqlException(exception, factory);
            }
        }

        /// <summary>
        /// Process a batch many XML SQC Action.
        /// </summary>
        /// <param name="itemXML">The <see cref="String"/> value used to process.</param>
        public List<SQCAction> ProcessManySQCActionXML(string itemXML)
        {
			ISelectionFactory<string> factory = new ProcessManySQCActionXMLSelectionFactory();

			try
            {
				// The XML string is handed to the procedure as is, with no checks here; malformed
				// XML surfaces as a SqlException and is translated like any other.
				return Find(factory, new ProcessManySQCActionXMLFactory(), itemXML, null);
            }
			catch (SqlException exception)
            {
                this.HandleSqlException(exception, factory);
            }

			return new List<SQCAction>();
		}

        /// <summary>
        /// Handles translation of a <see cref="SqlException"/> to
        /// the appropriate exception to be thrown by repository methods.
        /// </summary>
        /// <param name="exception">The <see cref="SqlException"/> instance to handle.</param>
        /// <param name="mapper">The mapper from database names to business entity names.</param>
        private void HandleSqlException(SqlException exception, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives messages raised with custom text, which
            // is how these stored procedures report their own errors. Other numbers are system
            // errors and fall through to a general failure.
            if (exception.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // Custom state values generated by stored procedures in order to indicate which type of exception took place:
                const int validation = 1;
                // A state-50000 error with any state other than 1 or 2 drops out of the switch and
                // becomes a RepositoryFailureException.
                const int concurrency = 2;

                switch (exception.State)
                {
                    case validation:
                        // Stored procedures must pass back an argument name and message for validation exceptions,
                        // formated like this: parameterName:message
                        string[] exceptionDetails = exception.Errors[0].Message.Split(':');

                        // translate the parameter name received from the database to a business entity property name.
                        string name = mapper.MapDbParameterToBusinessEntityProperty(exceptionDetails[0]);
                        // Only the first colon-separated part is kept as the message, so a colon
                        // inside the message text cuts it short. A message without a colon leaves
                        // one element and makes the [1] index throw IndexOutOfRangeException.
                        throw new RepositoryValidationException(name, exceptionDetails[1], exception);

                    case concurrency:
                        // The procedure's own message is kept so the caller can report which row
                        // was changed concurrently.
                        throw new ConcurrencyViolationException(exception.Message, exception);
                }
            }

            // Reached for every error not mapped above; this method never returns normally.
            throw new RepositoryFailureException(exception);
        }
    }
}
