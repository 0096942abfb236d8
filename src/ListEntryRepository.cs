/*
 * Exposes ListEntry reads and writes by pairing a command-building factory with a row-mapping
 * factory, then handing both to the inherited Find, FindOne, Add, Remove and Save. Each public
 * method creates its factories, runs the base call inside a try, and sends any SqlException to
 * HandleSqlException together with the factory that built the command. That factory also maps SQL
 * parameter names back to property names, which is how validation errors are tied to entity
 * properties.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides access to persisted 'ListEntry' entities...
	/// </summary>
	public sealed class ListEntryRepository : Repository<ListEntry>
	{

		/// <summary>
		/// Initializes a new instance of the ListEntryRepository class.
		/// </summary>
		public ListEntryRepository(string databaseName) : base(databaseName)
		{
		}

		/// <summary>
		/// Gets an id filtered collection of 'ListEntry'...
		/// </summary>
		public List<ListEntry> GetAllFromListEntry()
		{
			// The selection factory is declared outside the try so that the catch block can pass
			// it to HandleSqlException as the name mapper.
			ISelectionFactory<NullableIdentity> selFactory = new GetAllFromListEntrySelectionFactory();
			try
			{
				NullableIdentity nullableIdentity = new NullableIdentity();
				// NullableIdentity is only a placeholder argument, because
				// GetAllFromListEntrySelectionFactory ignores it and adds no parameters.
				return Find(selFactory, new GetAllFromListEntryFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selFactory);
			}
			// HandleSqlException throws on every path, so this return is never reached from the
			// catch. It is only there because the compiler cannot tell that the helper never
			// returns.
			return new List<ListEntry>();
		}

		/// <summary>
		/// Get a single 'ListEntry' by 'ListEntryID'...
		/// </summary>
		public ListEntry GetListEntryByListEntryID(int listEntryID)
		{
			ISelectionFactory<int> selFactory = new GetListEntryByListEntryIDSelectionFactory();
			try
			{
				// The lookup pairs the ID selection factory with GetListEntryByListEntryIDFactory
				// to map the returned row.
				return (FindOne(selFactory, new GetListEntryByListEntryIDFactory(), listEntryID));
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selFactory);
			}
			// This fallback can only follow a completed catch, which never happens, because the
			// handler always throws.
			return new ListEntry();
		}

		/// <summary>
		/// Search 'ListEntry' by 'ID ID' and 'Matching Text'...
		/// </summary>
		public List<ListEntry> GetManyListEntriesByField(string xmlFields, string searchField, string extraParameter = "")
		{
			ISelectionFactory<GetManyByIDSSearchIdentity> selFactory = new GetManyByIDSSelectionFactory();
			try
			{
				// The identity carries the XML field list, the search field, the procedure name
				// "GetManyListEntriesByField" and the extra parameter. Rows are mapped with
				// GetListEntrySearchFactory, so the result must include RCount.
				GetManyByIDSSearchIdentity domainObject = new GetManyByIDSSearchIdentity(xmlFields, searchField, "GetManyListEntriesByField", extraParameter);
				return Find(selFactory, new GetListEntrySearchFactory(), domainObject);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selFactory);
			}
			return new List<ListEntry>();
		}

		/// <summary>
		/// The ProcessManyListEntryXML method...
		/// </summary>
		public List<ListEntry> ProcessManyListEntryXML(string itemXML)
		{
			ISelectionFactory<string> selFactory = new ProcessManyListEntryXMLSelectionFactory();
			try
			{
				return Find(selFactory, new ProcessManyListEntryXMLFactory(), itemXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selFactory);
			}
			return new List<ListEntry>();
		}

		/// <summary>
		/// Search by 'ListEntry' object...
		/// </summary>
		public List<ListEntry> GetListEntrySearch(Nullable<int> listEntryID, Nullable<int> listTypeID, Nullable<int> locationID, string displayValue,
			string storeValue, Nullable<int> parentID, Nullable<short> divisionID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
		{
			ISelectionFactory<GetListEntrySearchIdentity> selFactory = new GetListEntrySearchSelectionFactory();
			try
			{
				// All ten search arguments go into one identity object, which the search selection
				// factory unpacks into procedure parameters of the same names.
				GetListEntrySearchIdentity domainObject = new GetListEntrySearchIdentity(listEntryID, listTypeID, locationID,
					displayValue, storeValue, parentID, divisionID, currentPage, pageSize, sortBy);
				return Find(selFactory, new GetListEntrySearchFactory(), domainObject);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selFactory);
			}
			return new List<ListEntry>();
		}

		/// <summary>
		/// The Add method...
		/// </summary>
		public void Add(ListEntry listEntry)
		{
			// The insert factory is both the command builder and the mapper, so an error during
			// the insert is named using its parameter-to-property table.
			ListEntryInsertFactory insFactory = new ListEntryInsertFactory();
			try
			{
				Add(insFactory, listEntry);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, insFactory);
			}

		}

		/// <summary>
		/// The Remove method...
		/// </summary>
		public void Remove(int listEntryID)
		{
			// The delete command is built from the ID alone, so no entity needs to be loaded
			// first.
			IDeleteFactory<int> delFactory = new ListEntryDeleteFactory();
			try
			{
				Remove(delFactory, listEntryID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, delFactory);
			}
		}

		/// <summary>
		/// The Save method...
		/// </summary>
		public void Save(ListEntry listEntry)
		{
			// The update factory plays the same two roles for Save: it builds the command and maps
			// names for HandleSqlException.
			ListEntryUpdateFactory updFactory = new ListEntryUpdateFactory();
			try
			{
				Save(updFactory, listEntry);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, updFactory);
			}
		}

		/// <summary>
		/// The HandleSqlException method...
		/// </summary>
		private void HandleSqlException(SqlException ex,
			IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised SQL errors are examined further, and ex.State then chooses the
			// exception type. Every other error number, and any other state, falls through to
			// RepositoryFailureException.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// The first error message is expected in the form "parameter:text". For
						// "listTypeID:Required", part 0 becomes "ListTypeID" through the mapper
						// and part 1 is "Required". A message without a colon makes steSplit[1]
						// throw, and any text after a second colon is dropped.
						string[] steSplit = ex.Errors[0].Message.Split(Convert.ToChar(":"));
						// If the mapper does not recognise part 0, its ArgumentException escapes
						// in place of the validation exception.
						throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(steSplit[0]), steSplit[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}
			// Reaching this line always ends in a throw, which keeps the original SqlException as
			// the inner error.
			throw new RepositoryFailureException(ex);
		}

	}
}
