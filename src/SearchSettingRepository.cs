namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.SqlClient;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using System.Collections.Generic;

	/// <summary>
	/// Provides methods used for performing data access operations for SearchSetting
	/// </summary>
	public sealed class SearchSettingRepository : Repository<SearchSetting>
	{
		/// <summary>
		/// Constructs an instance of <see cref="SearchSettingRepository" />.
		/// </summary>
		/// <param name="databaseName">Name of the database connection string to use</param>
		public SearchSettingRepository(string databaseName) : base(databaseName)
		{
		}

		/// <summary>
		/// Retrieves all rows from the Search Setting table
		/// </summary>
		/// <returns>List of <see cref="SearchSetting"/> with the retrieved data</returns>
		public List<SearchSetting> GetAllFromSearchSetting()
		{
			// Created outside the try so the catch can hand it to HandleSqlException as the name
			// mapper.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSearchSettingSelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				return Find<NullableIdentity>
					(selectionFactory, new GetAllFromSearchSettingFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				// HandleSqlException always throws, so the return after the catch is only there to
				// satisfy the compiler.
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SearchSetting>();
		}
		/// <summary>
		/// Retrieves a single row from the Search Setting table. This method uses a
		/// SearchSettingID parameter to determine the row to retrieve
		/// </summary>
		/// <returns>Domain object with the retrieved data</returns>
		public SearchSetting GetSearchSettingBySearchSettingID
			(System.Int64 SearchSettingIDField)
		{
			// Reused as mapper when the lookup fails.
			ISelectionFactory<System.Int64> selectionFactory = new GetSearchSettingBySearchSettingIDSelectionFactory();
			try
			{				
				return FindOne<System.Int64>
					(selectionFactory, new GetSearchSettingBySearchSettingIDFactory(),SearchSettingIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			// Only reached after a handled exception, which always throws.
			return new SearchSetting();
		}
		/// <summary>
		/// Retrieves data
		/// </summary>
		/// <param name="searchSettingID">Search Setting I.D.</param>
		/// <param name="name">Name</param>
		/// <param name="description">Description</param>
		/// <param name="searchTarget">SearchTarget</param>
		/// <param name="searchModel">SearchModel</param>
		/// <param name="userName">User Name</param>
		/// <param name="userGroupID">User Group ID</param>
		/// <param name="locationID">Location ID</param>
		/// <param name="active">Active</param>
		/// <param name="currentPage">Current Page</param>
		/// <param name="pageSize">Page Size</param>
		/// <param name="sortBy">Sort By</param>
		/// <returns>List of <see cref="SearchSetting"/> with the retrieved data</returns>
		public List<SearchSetting> GetSearchSettingSearch
			(System.Nullable<System.Int64> searchSettingID,
			System.String name, System.String description,
			System.String searchTarget, System.String searchModel,
			System.String userName, System.Nullable<System.Int32> userGroupID,
			System.Nullable<System.Int32> locationID, System.Nullable<System.Boolean> active,
			System.Nullable<System.Int32> currentPage, System.Nullable<System.Int32> pageSize,
			System.String sortBy)
		{
			// The factory is also the mapper for validation errors, mapping search parameter names
			// to property names.
			ISelectionFactory<GetSearchSettingSearchIdentity> selectionFactory = new GetSearchSettingSearchSelectionFactory();
			try
			{
				GetSearchSettingSearchIdentity getSearchSettingSearchIdentity =
					new GetSearchSettingSearchIdentity(searchSettingID, name, description, searchTarget, searchModel, userName, userGroupID, locationID, active, currentPage, pageSize, sortBy);
				return Find<GetSearchSettingSearchIdentity>
					(selectionFactory, new GetSearchSettingSearchFactory(), getSearchSettingSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SearchSetting>();
		}

		/// <summary>
		/// Saves a <see cref="SearchSetting"/>.
		/// </summary>
		/// <param name="searchSetting"><see cref="SearchSetting"/> object to save.</param>
		public void Add(SearchSetting searchSetting)
		{
			SearchSettingInsertFactory insertFactory = new SearchSettingInsertFactory();
			try
			{
				// The base Add runs the insert and, through the factory, copies the generated key
				// back onto searchSetting.
				Add(insertFactory, searchSetting);
			}
			catch (SqlException ex)
			{
				// Validation errors are mapped with the insert factory, whose names cover every
				// column.
				HandleSqlException(ex, insertFactory);
			}
		}
		
		/// <summary>
		/// Removes a single row from the Search Setting table. This method uses the
		/// SearchSettingID to determine the row to delete.
		/// </summary>
		/// <param name="SearchSettingID">SearchSettingID column of the row to delete.</param>
		public void Remove(System.Int64 SearchSettingID)
		{
			// The delete factory maps only SearchSettingID, so any other parameter named in an
			// error throws ArgumentException.
			IDeleteFactory<System.Int64> deleteFactory = new SearchSettingDeleteFactory();
			try
			{
				Remove<System.Int64>(deleteFactory, SearchSettingID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, deleteFactory);
			}
		}
		
		/// <summary>
		/// Persists a <see cref="SearchSetting"/>.
		/// </summary>
		/// <param name="searchSetting"><see cref="SearchSetting"/> object to save.</param>
		public void Save(SearchSetting searchSetting)
		{
			SearchSettingUpdateFactory updateFactory = new SearchSettingUpdateFactory();
			try
			{				
				Save(updateFactory, searchSetting);
			}
			catch (SqlException ex)
			{
				// A concurrency error from the update procedure surfaces here as
				// ConcurrencyViolationException.
				HandleSqlException(ex, updateFactory);
			}
		}
		/// <summary>
		/// Retrieves data
		/// </summary>
		/// <param name="itemXML" >XML containing multiple SearchSettings to be processed (create, update or delete)</param>
		/// <returns>List of <see cref="SearchSetting"/> with the retrieved data</returns>
		public List<SearchSetting> ProcessManySearchSettingXML
		(System.String itemXML)
		{
			// The procedure returns rows for the processed items; an empty result gives an empty
			// list.
			ISelectionFactory<System.String> selectionFactory = new ProcessManySearchSettingXMLSelectionFactory();
			try
			{				
				return Find<System.String>
					(selectionFactory, new ProcessManySearchSettingXMLFactory(),itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}
			return new List<SearchSetting>();
		}

		/// <summary>
		/// Handles a sql exception.
		/// </summary>
		/// <param name="ex">Sql exception to handle.</param>
		/// <param name="mapper">Mapper used to map to business entity properties.</param>
		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// 50000 is the number SQL Server gives errors raised with a custom message; all other
			// errors become RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					// State 1 is treated as a validation error whose message has the form
					// "parameterName:text".
					case SQLServer.ErrorCodes.ValidationError:
						// Only the first two parts are used, so text after a second colon is
						// dropped; a message with no colon makes errorMessage[1] throw
						// IndexOutOfRangeException.
						string[] errorMessage = ex.Errors[0].Message.Split(new char[] { ':' });
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty
							(errorMessage[0]), errorMessage[1], ex);
					// State 2 is treated as a concurrency violation and keeps the whole SQL
					// message.
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
					default:
						break;
				}
			}
			// Any other number or state ends here, so this method never returns normally.
			throw new RepositoryFailureException(ex);
		}
	}
}
