using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class which contains the logic for correctly calling all stored procedures
    /// involved in Create, Read, Update, Delete operations for nameValueSet domain object.
	/// </summary>
	public sealed class NameValueSetRepository : Repository<NameValueSet>
	{
		/// <summary>
		/// Kept only for reference; the base repository already receives the name.
		/// </summary>
		private string databaseName;

        public NameValueSetRepository(string databaseName) : base(databaseName)
        {
			this.databaseName = databaseName;
        }

		/// <summary>
		/// This method calls the dbo.GetAllFromNameValueSet stored procedure and returns all elements.
		/// </summary>
		/// <returns>The list with NameValueSet entities.</returns>
		public List<NameValueSet> GetAllFromNameValueSet()
		{
			// Created outside the try so the catch block can pass it to HandleSqlException as the
			// name mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromNameValueSetSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find(selectionFactory, new GetAllFromNameValueSetFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// Reached only if HandleSqlException returns, which it never does since every path
			// throws.
			return new List<NameValueSet>();
		}
		/// <summary>
		/// This method calls the dbo.GetNameValueSetByNameValueSetID stored procedure and returns all elements with the given nameValueSetID.
		/// </summary>
		/// <param name="nameValueSetIDField">Field parameter.</param>
		/// <returns>The instance of NameValueSet entity.</returns>
		public NameValueSet GetNameValueSetByNameValueSetID(int nameValueSetIDField)
		{
			ISelectionFactory<int> selectionFactory = new GetNameValueSetByNameValueSetIDSelectionFactory();
			try
			{
				// FindOne decides what is returned when no row matches.
				return FindOne(selectionFactory, new GetNameValueSetByNameValueSetIDFactory(), nameValueSetIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// Never reached, because HandleSqlException always throws.
			return new NameValueSet();
		}
		/// <summary>
		/// This method calls the dbo.GetNameValueSetSearch stored procedure and returns all elements matching the parameters.
		/// </summary>
		/// <param name="active">Field parameter.</param>
		/// <param name="locationID">Field parameter.</param>
		/// <param name="flags">Field parameter.</param>
		/// <param name="flagsOperator">Field parameter.</param>
		/// <param name="nameValueSetTypeID">Field parameter.</param>
		/// <param name="nameValueSetName">Field parameter.</param>
		/// <param name="belongTo">Field parameter.</param>
		/// <param name="recordID">Field parameter.</param>
		/// <param name="currentPage">Field parameter.</param>
		/// <param name="pageSize">Field parameter.</param>
		/// <param name="sortBy">Field parameter.</param>
		/// <returns>The list with NameValueSet entities.</returns>
		public List<NameValueSet> GetNameValueSetSearch(
		bool? active,
		int? locationID,
		int? flags,
		int? flagsOperator,
		int? nameValueSetTypeID,
		string nameValueSetName,
		string belongTo,
		int? recordID,
		int? currentPage,
		int? pageSize,
		string sortBy)
		{
			ISelectionFactory<GetNameValueSetSearchIdentity> selectionFactory = new GetNameValueSetSearchSelectionFactory();
			try
			{
				GetNameValueSetSearchIdentity objectToFind = new GetNameValueSetSearchIdentity (
				active,
					locationID,
					flags,
					flagsOperator,
					nameValueSetTypeID,
					nameValueSetName,
					belongTo,
					recordID,
					currentPage,
					pageSize,
					sortBy);
				// The argument order must match the identity constructor, which places flags
				// before flagsOperator and nameValueSetTypeID before nameValueSetName.
				return Find(selectionFactory, new GetNameValueSetSearchFactory(), objectToFind);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<NameValueSet>();
			}
			/// <summary>
			/// This method calls the dbo.InsertNameValueSet stored procedure and inserts the nameValueSet in the database.
			/// </summary>
			/// <param name="nameValueSet">Instance of NameValueSet type.</param>
			public void Add(NameValueSet nameValueSet)
			{
			var insertFactory = new NameValueSetInsertFactory();
			try
			{
			Add(insertFactory, nameValueSet);
			}
			catch (SqlException ex)
			{
			HandleSqlException(ex, insertFactory);
			}
			}
			/// <summary>
			/// This method calls the dbo.DeleteNameValueSet stored procedure and deletes the nameValueSet from the database.
			/// </summary>
			/// <param name="nameValueSetID">Identifier of the NameValueSet to delete.</param>
			public void Remove(int nameValueSetID)
			{
			var deleteFactory = new NameValueSetDeleteFactory();
			try
			{
			Remove(deleteFactory, nameValueSetID);
			}
			catch (SqlException ex)
			{
			HandleSqlException(ex, deleteFactory);
			}
			}
			/// <summary>
			/// This method calls the dbo.UpdateNameValueSet stored procedure and updates the nameValueSet in the database.
			/// </summary>
			/// <param name="nameValueSet">Instance of NameValueSet type.</param>
			public void Save(NameValueSet nameValueSet)
			{
			NameValueSetUpdateFactory updateFactory = new NameValueSetUpdateFactory();
			try
			{
			Save(updateFactory, nameValueSet);
			}
			catch (SqlException ex)
			{
			HandleSqlException(ex, updateFactory);
			}
			}
			/// <summary>
			/// Always throws: error number 50000 with state 1 becomes a validation exception, state
			/// 2 a concurrency exception, and anything else a repository failure.
			/// </summary>
			private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
			{
			// SQL error number: 50000. Defined as default DB error number for custom user messages
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
			// Validation error
			if (ex.State == SQLServer.ErrorCodes.ValidationError)
			{
			// The first error message must take the form "parameterName:message", for example
			// "nameValueSetName:Required" giving parameter nameValueSetName and message Required;
			// with no colon, errorArray[1] throws IndexOutOfRangeException.
			string[] errorArray = ex.Errors[0].Message.Split(':');
			// An unknown parameter name makes the mapper throw ArgumentException instead of the
			// validation exception.
			throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(errorArray[0]),
			errorArray[1], ex);
			}
			// Concurrency error
			if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
			{
			throw new ConcurrencyViolationException(ex.Message, ex);
			}
			}
			// rethrow as repository failure
			throw new RepositoryFailureException(ex);
}
}
}
