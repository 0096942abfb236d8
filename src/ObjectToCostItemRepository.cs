using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
/// <summary>
/// Repository for <see cref="ObjectToCostItem"/> objects.
/// </summary>
public sealed class ObjectToCostItemRepository : Repository<ObjectToCostItem>
{
	/// <summary>
	/// Instantiates an <see cref="ObjectToCostItemRepository"/> object.
	/// </summary>
	/// <param name="databaseName">Name of the database against which to perform actions.</param>
	public ObjectToCostItemRepository(string databaseName) : base(databaseName)
	{

	}
	/// <summary>
	/// Retrieves a collection of all <see cref="ObjectToCostItem"/> objects.
	/// </summary>
	/// <exception cref="RepositoryFailureException">Thrown when the database encounters an error when performing the action.</exception>
	/// <returns>A collection of all <see cref="ObjectToCostItem"/> objects.</returns>
	public List<ObjectToCostItem> GetAllFromObjectToCostItem()
	{
		// The factory is created outside the try so that the catch block can map its parameter
		// names.
		ISelectionFactory<NullableIdentity> factory = new GetAllFromObjectToCostItemSelectionFactory();
		
		try
		{
			NullableIdentity nullableIdentity = new NullableIdentity();
			return Find<NullableIdentity>(factory, new GetAllFromObjectToCostItemFactory(), nullableIdentity, null);
		}
		catch (SqlException sqlException)
		{
			// HandleSqlException always throws, so the empty list below is only there to satisfy
			// the compiler.
			HandleSqlException(sqlException, factory);
		}
		return new List<ObjectToCostItem>();
	}
	/// <summary>
	/// Retrieves a specific <see cref="ObjectToCostItem"/> object.
	/// </summary>
	/// <param name="ObjectToCostItemIDField">Value representing a unique identity of an <see cref="ObjectToCostItem"/> object.</param>
	/// <exception cref="RepositoryFailureException">Thrown when the database encounters an error when performing the action.</exception>
	/// <returns>A single instance of an <see cref="ObjectToCostItem"/> object.</returns>
	public ObjectToCostItem GetObjectToCostItemByObjectToCostItemID(int ObjectToCostItemIDField)
	{
		ISelectionFactory<int> factory = new GetObjectToCostItemByObjectToCostItemIDSelectionFactory();
		
		try
		{
			// FindOne returns whatever the base repository returns when no row matches; that case
			// is not handled here.
			return FindOne<int>(factory, new GetObjectToCostItemByObjectToCostItemIDFactory(), ObjectToCostItemIDField, null);
		}
		catch (SqlException sqlException)
		{
			HandleSqlException(sqlException, factory);
		}
		// Unreachable in practice, because the handler above always throws; a new object is
		// returned only to satisfy the compiler.
		return new ObjectToCostItem();
	}
	/// <summary>
	/// Retrieves a collection of all <see cref="ObjectToCostItem"/> objects based on provided criteria.
	/// </summary>
	/// <param name="objectToCostItemID">To retrieve an <see cref="ObjectToCostItem"/> based on its unique identity. This parameter is of type Int32.</param>
	/// <param name="belongsTo">To retrieve an <see cref="ObjectToCostItem"/> based on its unique identity. This parameter is of type String.</param>
	/// <param name="recordID">To retrieve an <see cref="ObjectToCostItem"/> based on its unique identity. This parameter is of type String.</param>
	/// <param name="costItemID">To retrieve an <see cref="ObjectToCostItem"/> based on its unique identity. This parameter is of type Int32.</param>
	/// <param name="price">To retrieve an <see cref="ObjectToCostItem"/> based on its unique identity. This parameter is of type Decimal.</param>
	/// <param name="flags">To retrieve an <see cref="ObjectToCostItem"/> based on its unique identity. This parameter is of type Int32.</param>
	/// <param name="currentPage">Page number to be returned. This parameter is of type Int32.</param>
	/// <param name="pageSize">Number of records to be returned in a page. This parameter is of type Int32.</param>
	/// <param name="sortBy">Field by which to sort the collection to be returned. This parameter is of type String.</param>
	/// <exception cref="RepositoryFailureException">Thrown when the database encounters an error when performing the action.</exception>
	/// <returns>A collection of all <see cref="ObjectToCostItem"/> objects.</returns>
	public List<ObjectToCostItem> GetObjectToCostItemSearch(Nullable<int> objectToCostItemID, string belongsTo, string recordID, Nullable<int> costItemID, Nullable<decimal> price, Nullable<int> flags, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
	{
		ISelectionFactory<GetObjectToCostItemSearchIdentity> factory = new GetObjectToCostItemSearchSelectionFactory();
		
		try
		{
			// Arguments are copied in positional order, which must match the identity
			// constructor's parameter order.
			GetObjectToCostItemSearchIdentity getObjectToCostItemSearchIdentity = new GetObjectToCostItemSearchIdentity(objectToCostItemID, belongsTo, recordID, costItemID, price, flags, currentPage, pageSize, sortBy);
			return Find<GetObjectToCostItemSearchIdentity>(factory, new GetObjectToCostItemSearchFactory(), getObjectToCostItemSearchIdentity, null);
		}
		catch (SqlException sqlException)
		{
			HandleSqlException(sqlException, factory);
		}
		return new List<ObjectToCostItem>();
	}
	/// <summary>
	/// Adds an <see cref="ObjectToCostItem"/> object to the database.
	/// </summary>
	/// <param name="objectToCostItem">New instance of <see cref="ObjectToCostItem"/> object.</param>
	/// <exception cref="RepositoryValidationException">Thrown when a validation error in the database occurs.</exception>
	/// <exception cref="RepositoryFailureException">Thrown when the database encounters an error when performing the action.</exception>
	public void Add(ObjectToCostItem objectToCostItem)
	{
		ObjectToCostItemInsertFactory factory = new ObjectToCostItemInsertFactory();
		
		try
		{
			Add(factory, objectToCostItem, null);
		}
		catch (SqlException sqlException)
		{
			HandleSqlException(sqlException, factory);
		}
	}
	/// <summary>
	/// Removes an existing <see cref="ObjectToCostItem"/> object from the database.
	/// </summary>
	/// <param name="ObjectToCostItemID"><see cref="ObjectToCostItemID"/> of the <see cref="ObjectToCostItem"/> object to remove.</param>
	/// <exception cref="RepositoryFailureException">Thrown when the database encounters an error when performing the action.</exception>
	public void Remove(int ObjectToCostItemID)
	{
		IDeleteFactory<int> factory = new ObjectToCostItemDeleteFactory();
		
		try
		{
			Remove<int>(factory, ObjectToCostItemID, null);
		}
		catch (SqlException sqlException)
		{
			HandleSqlException(sqlException, factory);
		}
	}
	/// <summary>
	/// Saves an existing <see cref="ObjectToCostItem"/> object to the database.
	/// </summary>
	/// <param name="objectToCostItem">Existing instance of <see cref="ObjectToCostItem"/> object to save.</param>
	/// <exception cref="RepositoryValidationException">Thrown when a validation error in the database occurs.</exception>
	/// <exception cref="RepositoryFailureException">Thrown when the database encounters an error when performing the action.</exception>
	public void Save(ObjectToCostItem objectToCostItem)
	{
		ObjectToCostItemUpdateFactory factory = new ObjectToCostItemUpdateFactory();
		
		try
		{
			Save(factory, objectToCostItem, null);
		}
		catch (SqlException sqlException)
		{
			HandleSqlException(sqlException, factory);
		}
	}
	/// <summary>
	/// Retrieves a collection of all <see cref="ObjectToCostItem"/> objects using XML.
	/// </summary>
	/// <param name="itemXML">XML data for Inserting or Updating records according to a provided collection. This parameter is of type String.</param>
	/// <exception cref="RepositoryFailureException">Thrown when the database encounters an error when performing the action.</exception>
	/// <returns>A collection of all <see cref="ObjectToCostItem"/> objects.</returns>
	public List<ObjectToCostItem> ProcessManyObjectToCostItemXML(string itemXML)
	{
		ISelectionFactory<string> factory = new ProcessManyObjectToCostItemXMLSelectionFactory();
		
		try
		{
			// The result rows come from the stored procedure after the XML is processed, so this
			// call writes as well as reads.
			return Find<string>(factory, new ProcessManyObjectToCostItemXMLFactory(), itemXML, null);
		}
		catch (SqlException sqlException)
		{
			HandleSqlException(sqlException, factory);
		}
		return new List<ObjectToCostItem>();
	}
	/// <summary>
	/// Translates a <see cref="SqlException"/> into the matching repository exception.
	/// </summary>
	/// <param name="ex">Exception raised by the database.</param>
	/// <param name="mapper">Mapper used to resolve the business object's property from a database parameter name.</param>
	/// <exception cref="RepositoryValidationException">Thrown when a validation error in the database occurs.</exception>
	/// <exception cref="ConcurrencyViolationException">Thrown when a concurrency violation in the database occurs.</exception>
	/// <exception cref="RepositoryFailureException">Thrown for any other database error.</exception>
	private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
	{
		// A SQL Server RAISERROR with no message id reports number 50000; the state value then
		// selects the kind of error.
		if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
		{
			switch (ex.State)
			{
				case SQLServer.ErrorCodes.ValidationError:
					// A validation message is expected as "parameter:text", for example
					// "price:must be positive" giving Price and "must be positive". A message
					// without a colon makes messageParts[1] throw IndexOutOfRangeException, and
					// extra colons cut the text short.
					string[] messageParts = ex.Errors[0].Message.Split(new char[] { ':' });
					// An unknown parameter name makes the mapper throw ArgumentException instead
					// of the validation exception.
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
				case SQLServer.ErrorCodes.ConcurrencyViolationError:
					throw new ConcurrencyViolationException(ex.Message, ex);
			}
		}
		// Any other number or state, including 50000 with a state other than 1 or 2, ends up as a
		// generic failure.
		throw new RepositoryFailureException(ex);
	}
}
}
