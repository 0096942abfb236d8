using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
/// <summary>
/// Every public method catches only SqlException and turns it into a repository exception through
/// HandleSqlException; other exceptions pass through unchanged.
/// </summary>
public sealed class ObjectToSourceSystemRepository : Repository<ObjectToSourceSystem>
{
	public ObjectToSourceSystemRepository(string databaseName)
		: base(databaseName)
	{
	}

	/// <summary>
	/// Get all object to source systems.
	/// </summary>
	/// <returns>A list of GetAllFromObjectToSourceSystem objects.</returns>
	public List<ObjectToSourceSystem> GetAllFromObjectToSourceSystem()
	{
		ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromObjectToSourceSystemSelectionFactory();

		try
		{
			// Construct the NullableIdentity object.
			NullableIdentity nullableIdentity = new NullableIdentity();
			// The NullableIdentity is passed only because Find needs an identity value; the
			// selection factory adds no parameter from it.
			return Find(selectionFactory, new GetAllFromObjectToSourceSystemFactory(), nullableIdentity, null);
		}
		catch (SqlException sqlEx)
		{
			HandleSqlException(sqlEx, selectionFactory);
		}

		// Reached only if HandleSqlException returns, which it never does because every path
		// through it throws.
		return new List<ObjectToSourceSystem>();
	}

	/// <summary>
	/// This method returns the objectToSourceSystem for the supplied ObjectToSourceSystemID.
	///</summary>
	///	<param name="ObjectToSourceSystemIDField">Reference to a <see cref="BraveNor.LIMS.DAL.BusinessEntities.ObjectToSourceSystem.ObjectToSourceSystemID"/></param>
	public ObjectToSourceSystem GetObjectToSourceSystemByObjectToSourceSystemID(int ObjectToSourceSystemIDField)
	{
		ISelectionFactory<int> selectionFactory = new GetObjectToSourceSystemByObjectToSourceSystemIDSelectionFactory();

		try
		{
			// FindOne builds the entity from the row returned for this ID; the catch below turns a
			// database error into a repository exception.
			return FindOne(selectionFactory, new GetObjectToSourceSystemByObjectToSourceSystemIDFactory(), ObjectToSourceSystemIDField, null);
		}
		catch (SqlException sqlEx)
		{
			HandleSqlException(sqlEx, selectionFactory);
		}

		// Unreachable, because HandleSqlException always throws.
		return new ObjectToSourceSystem();
	}

	/// <summary>
	///This method returns the objectToSourceSystem searched by the supplied values.
	///</summary>
	/// <param name="objectToSourceSystemID">Reference to a <see cref="BraveNor.LIMS.DAL.BusinessEntities.ObjectToSourceSystem.ObjectToSourceSystemID"/></param>
	/// <param name="belongTo">Reference to a <see cref="BraveNor.LIMS.DAL.BusinessEntities.ObjectToSourceSystem.BelongTo"/></param>
	/// <param name="recordID">Reference to a <see cref="BraveNor.LIMS.DAL.BusinessEntities.ObjectToSourceSystem.RecordID"/></param>
	/// <param name="sourceSystemID">Reference to a <see cref="BraveNor.LIMS.DAL.BusinessEntities.ObjectToSourceSystem.SourceSystemID"/></param>
	/// <param name="sourceSystemRecordID">Reference to a <see cref="BraveNor.LIMS.DAL.BusinessEntities.ObjectToSourceSystem.SourceSystemRecordID"/></param>
	/// <param name="currentPage">Reference to a <see cref="GetObjectToSourceSystemSearchIdentity.CurrentPage"/></param>
	/// <param name="pageSize">Reference to a <see cref="GetObjectToSourceSystemSearchIdentity.PageSize"/></param>
	/// <param name="sortBy">Reference to a <see cref="GetObjectToSourceSystemSearchIdentity.SortBy"/></param>
	/// <param name="recordIds">Reference to a <see cref="GetObjectToSourceSystemSearchIdentity.RecordIds"/></param>
	public List<ObjectToSourceSystem> GetObjectToSourceSystemSearch(int? objectToSourceSystemID, string belongTo, int? recordID, long? sourceSystemID, string sourceSystemRecordID, int? currentPage, int? pageSize, string sortBy, string recordIds)
	{
		// Created before the try block so that the catch can use it to map parameter names in
		// validation errors.
		ISelectionFactory<GetObjectToSourceSystemSearchIdentity> selectionFactory = new GetObjectToSourceSystemSearchSelectionFactory();

		try
		{
			// Construct the GetObjectToSourceSystemSearchIdentity object.
			GetObjectToSourceSystemSearchIdentity getObjectToSourceSystemSearchIdentity = new GetObjectToSourceSystemSearchIdentity(objectToSourceSystemID, belongTo, recordID, sourceSystemID, sourceSystemRecordID, currentPage, pageSize, sortBy, recordIds);

			// Each returned entity carries RCount, read from every row of the search result.
			return Find(selectionFactory, new GetObjectToSourceSystemSearchFactory(), getObjectToSourceSystemSearchIdentity, null);
		}
		catch (SqlException sqlEx)
		{
			HandleSqlException(sqlEx, selectionFactory);
		}

		// Unreachable, because HandleSqlException always throws.
		return new List<ObjectToSourceSystem>();
	}

	/// <summary>
	///This method inserts the new object to source system in the database.
	///</summary>
	/// <param name="objectToSourceSystem">Reference to a <see cref="BraveNor.LIMS.DAL.BusinessEntities.ObjectToSourceSystem"/></param>
	public void Add(ObjectToSourceSystem objectToSourceSystem)
	{
		ObjectToSourceSystemInsertFactory insertFactory = new ObjectToSourceSystemInsertFactory();

		try
		{
			// The insert factory writes the new ObjectToSourceSystemID back onto the passed entity
			// after the command runs.
			Add(insertFactory, objectToSourceSystem, null);
		}
		catch (SqlException sqlEx)
		{
			HandleSqlException(sqlEx, insertFactory);
		}
	}

    /// <summary>
    ///This method removes the object to source system from the database.
    ///</summary>
    /// <param name="ObjectToSourceSystemID">Reference to a <see cref="BraveNor.LIMS.DAL.BusinessEntities.ObjectToSourceSystem.ObjectToSourceSystemID"/></param>
    public void Remove(int ObjectToSourceSystemID)
    {
        IDeleteFactory<int> deleteFactory = new ObjectToSourceSystemDeleteFactory();

        try
        {
            // A validation or concurrency error raised by the delete procedure surfaces as the
            // matching repository exception.
            Remove(deleteFactory, ObjectToSourceSystemID, null);
        }
        catch (SqlException sqlEx)
        {
            HandleSqlException(sqlEx, deleteFactory);
        }
    }

	/// <summary>
	///This method updates the object to source system information for an existing object to source system in the database.
	///</summary>
	/// <param name="objectToSourceSystem">Reference to a <see cref="BraveNor.LIMS.DAL.BusinessEntities.ObjectToSourceSystem"/></param>
	public void Save(ObjectToSourceSystem objectToSourceSystem)
	{
		ObjectToSourceSystemUpdateFactory updateFactory = new ObjectToSourceSystemUpdateFactory();
		try
		{
			// A concurrency error raised by the update procedure, with state 2, surfaces as
			// ConcurrencyViolationException.
			Save(updateFactory, objectToSourceSystem, null);
		}
		catch (SqlException sqlEx)
		{
			HandleSqlException(sqlEx, updateFactory);
		}
	}

	/// <summary>
	/// Process ObjectToSourceSystem items from a XML string.
	/// </summary>
	/// <param name="itemXML">XML string containing the details of an items then that need to be processed.</param>
	/// <returns>A list of item which failed to be processed.</returns>
	public List<ObjectToSourceSystem> ProcessManyObjectToSourceSystemXML(string itemXML)
	{
		// The returned list contains the rows the procedure returns. Each row carries an
		// ActionRequired column, read by the factory below.
		ISelectionFactory<string> selectionFactory = new ProcessManyObjectToSourceSystemXMLSelectionFactory();

		try
		{
			// The XML string is passed through without any check here; a malformed document fails
			// inside the procedure and comes back as a SqlException.
			return Find(selectionFactory, new ProcessManyObjectToSourceSystemXMLFactory(), itemXML, null);
		}
		catch (SqlException sqlEx)
		{
			HandleSqlException(sqlEx, selectionFactory);
		}

		// Unreachable, because HandleSqlException always throws.
		return new List<ObjectToSourceSystem>();
	}

	/// <summary>
	/// Handle SQL Exceptions for the Repository.
	/// </summary>
	/// <param name="ex">A SqlException.</param>
	/// <param name="mapper">A mapper to map the db parameter name back to the business entity property name.</param>
	private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
	{
		// 50000 is the error number SQL Server gives to RAISERROR with a message text, so only
		// errors raised by the procedures themselves get special handling here.
		if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
		{
			// The state value sorts the raised error: 1 is a validation error and 2 is a
			// concurrency conflict. Any other state falls through to the general failure.
			switch (ex.State)
			{
				case SQLServer.ErrorCodes.ValidationError:
					// Validation exceptions
					string[] exMessages = ex.Errors[0].Message.Split(':');
					// The first part must be a parameter name the mapper knows, or the mapper
					// throws an ArgumentException in place of this exception.
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(exMessages[0]), exMessages[1], ex);

				case SQLServer.ErrorCodes.ConcurrencyViolationError:
					// Concurrency exceptions
					throw new ConcurrencyViolationException(ex.Message, ex);
			}
		}

		// None more specific
		throw new RepositoryFailureException(ex);
	}
}
#region Factory classes
/// <summary>
/// This class is used to construct a <seealso cref="ObjectToSourceSystem"/> from data returned by the query for GetAllFromObjectToSourceSystem.
/// </summary>		
internal class GetAllFromObjectToSourceSystemFactory : IDomainObjectFactory<ObjectToSourceSystem>
{
	/// <summary>
	/// Constructs a <see cref="ObjectToSourceSystem"/> from data returned by the query for GetAllFromObjectToSourceSystem.
	/// </summary>
	/// <param name="reader">The data reader.</param>
	public ObjectToSourceSystem Construct(IDataReader reader)
	{
		// The column set read here is the same as the one read by the by-ID factory, so both
		// procedures must return BelongTo, not BelongsTo.
		ObjectToSourceSystem objectToSourceSystem = new ObjectToSourceSystem();

		{
			int ordinal = reader.GetOrdinal("ObjectToSourceSystemID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.ObjectToSourceSystemID = reader.GetInt32(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("BelongTo");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.BelongTo = reader.GetString(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("RecordID");
			if (reader.IsDBNull(ordinal) == false)
			{
				// Unlike the cost-item entity, RecordID here is an integer, so the column must be
				// an int.
				objectToSourceSystem.RecordID = reader.GetInt32(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("SourceSystemID");
			if (reader.IsDBNull(ordinal) == false)
			{
				// SourceSystemID is a bigint column, read with GetInt64 to match the Int64
				// parameters used on insert and update.
				objectToSourceSystem.SourceSystemID = reader.GetInt64(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("SourceSystemRecordID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.SourceSystemRecordID = reader.GetString(ordinal);
			}
		}

		

		return objectToSourceSystem;
	}
}

/// <summary>
/// This class is used to construct an <seealso cref="DbCommand"/> to select data using the GetAllFromObjectToSourceSystem.
/// </summary>		
internal sealed class GetAllFromObjectToSourceSystemSelectionFactory : ISelectionFactory<NullableIdentity>
{
	/// <summary>
	/// Constructs an <see cref="DbCommand"/> to select data.
	/// </summary>
	/// <param name="db">The database object</param>
	/// <param name="nullableIdentity">In this instance the GetAllFromObjectToSourceSystem was used, the data is not identified using a value.
	/// </param>
	public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
	{
		// This procedure takes no parameters.
		return db.GetStoredProcCommand("GetAllFromObjectToSourceSystem");
	}

	/// <summary>Maps the name of a db parameter to the name of the corresponding property in the businiess entity.</summary>
	/// <param name="dbParameter">The db parameter name.</param>
	/// <returns>The corresponding business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// The procedure has no parameters, so any name a validation error carries cannot be mapped
		// and becomes an ArgumentException.
		throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
	}
}
#endregion
#region Factory classes

/// <summary>
/// This class is used to construct an <seealso cref="DbCommand"/> to select data using the GetObjectToSourceSystemByObjectToSourceSystemID.
/// </summary>		
internal sealed class GetObjectToSourceSystemByObjectToSourceSystemIDSelectionFactory : ISelectionFactory<int>
{
	/// <summary>
	/// Constructs an <see cref="DbCommand"/> to select data.
	/// </summary>
	/// <param name="db">The database object</param>
	/// <param name="ObjectToSourceSystemID">In this instance the GetObjectToSourceSystemByObjectToSourceSystemID was used, the temporary record is 
	/// identified using the value supplied in the ObjectToSourceSystemID parameter.
	/// </param>
	public DbCommand ConstructSelectCommand(Database db, int ObjectToSourceSystemID)
	{
		DbCommand dbCommand = db.GetStoredProcCommand("GetObjectToSourceSystemByObjectToSourceSystemID");
		
		// The parameter name must match the procedure's parameter name for the call to bind.
		db.AddInParameter(dbCommand, "ObjectToSourceSystemID", DbType.Int32, ObjectToSourceSystemID);
		
		return dbCommand;
	}

	/// <summary>Maps the name of a db parameter to the name of the corresponding property in the businiess entity.</summary>
	/// <param name="dbParameter">The db parameter name.</param>
	/// <returns>The corresponding business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		switch (dbParameter)
		{
			case "ObjectToSourceSystemID":
				return "ObjectToSourceSystemID";
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

/// <summary>
/// This class is used to construct a <seealso cref="ObjectToSourceSystem"/> from data returned by the query for GetObjectToSourceSystemByObjectToSourceSystemID.
/// </summary>		
internal sealed class GetObjectToSourceSystemByObjectToSourceSystemIDFactory : IDomainObjectFactory<ObjectToSourceSystem>
{
	/// <summary>
	/// Constructs a <see cref="ObjectToSourceSystem"/> from data returned by the query for GetObjectToSourceSystemByObjectToSourceSystemID.
	/// </summary>
	/// <param name="reader">The data reader.</param>
	public ObjectToSourceSystem Construct(IDataReader reader)
	{
		// The single-row lookup reads the same five columns as the list queries.
		ObjectToSourceSystem objectToSourceSystem = new ObjectToSourceSystem();

		{
			int ordinal = reader.GetOrdinal("ObjectToSourceSystemID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.ObjectToSourceSystemID = reader.GetInt32(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("BelongTo");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.BelongTo = reader.GetString(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("RecordID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.RecordID = reader.GetInt32(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("SourceSystemID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.SourceSystemID = reader.GetInt64(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("SourceSystemRecordID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.SourceSystemRecordID = reader.GetString(ordinal);
			}
		}

		

		return objectToSourceSystem;
	}
}

/// <summary>
/// This class holds the values used to search object to source systems using the GetObjectToSourceSystemSearch.
/// </summary>
internal class GetObjectToSourceSystemSearchIdentity
{
	/// <summary>
	/// Creates a new search identity from the supplied values.
	/// </summary>
	public GetObjectToSourceSystemSearchIdentity(int? objectToSourceSystemID, string belongTo, int? recordID, long? sourceSystemID, string sourceSystemRecordID, int? currentPage, int? pageSize, string sortBy, string recordIds)
	{
		// The identity only carries values; a null in any field is passed to the procedure as a
		// NULL parameter.
		ObjectToSourceSystemID = objectToSourceSystemID;
		BelongTo = belongTo;
		RecordID = recordID;
		SourceSystemID = sourceSystemID;
		SourceSystemRecordID = sourceSystemRecordID;
		CurrentPage = currentPage;
		PageSize = pageSize;
		SortBy = sortBy;
		RecordIds = recordIds;
	}

	public int? ObjectToSourceSystemID { get; set; }

	public string BelongTo { get; set; }

	public int? RecordID { get; set; }

	public long? SourceSystemID { get; set; }

	public string SourceSystemRecordID { get; set; }

	public int? CurrentPage { get; set; }

	public int? PageSize { get; set; }

	public string SortBy { get; set; }

	/// <summary>
	/// A single string of record IDs; its format is left to the procedure.
	/// </summary>
	public string RecordIds { get; set; }
}

/// <summary>
/// This class is used to construct an <seealso cref="DbCommand"/> to select data using the GetObjectToSourceSystemSearch.
/// </summary>		
internal sealed class GetObjectToSourceSystemSearchSelectionFactory : ISelectionFactory<GetObjectToSourceSystemSearchIdentity>
{
	/// <summary>
	/// Constructs an <see cref="DbCommand"/> to select data.
	/// </summary>
	/// <param name="db">The database object</param>
	/// <param name="domainObject">In this instance the GetObjectToSourceSystemSearch was used, the data is identified using the fields
	/// in the GetObjectToSourceSystemSearchIdentity object.
	/// </param>
	public DbCommand ConstructSelectCommand(Database db, GetObjectToSourceSystemSearchIdentity domainObject)
	{
		DbCommand dbCommand = db.GetStoredProcCommand("GetObjectToSourceSystemSearch");
		
		// Each nullable value goes in as is, so a null here reaches the procedure as a NULL
		// argument, which the procedure can treat as no filter.
		db.AddInParameter(dbCommand, "objectToSourceSystemID", DbType.Int32, domainObject.ObjectToSourceSystemID);
		db.AddInParameter(dbCommand, "belongTo", DbType.String, domainObject.BelongTo);
		db.AddInParameter(dbCommand, "recordID", DbType.Int32, domainObject.RecordID);
		db.AddInParameter(dbCommand, "sourceSystemID", DbType.Int64, domainObject.SourceSystemID);
		db.AddInParameter(dbCommand, "sourceSystemRecordID", DbType.String, domainObject.SourceSystemRecordID);
		// The paging values go to the procedure without any range check, so a zero or negative
		// page or size is handled only by the procedure.
		db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
		db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
		db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
		db.AddInParameter(dbCommand, "recordIds", DbType.String, domainObject.RecordIds);
		
		return dbCommand;
	}

	/// <summary>Maps the name of a db parameter to the name of the corresponding property in the businiess entity.</summary>
	/// <param name="dbParameter">The db parameter name.</param>
	/// <returns>The corresponding business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// recordIds has no case here, so a validation error naming it becomes an
		// ArgumentException.
		switch (dbParameter)
		{
			case "objectToSourceSystemID":
				return "ObjectToSourceSystemID";
			case "belongTo":
				return "BelongTo";
			case "recordID":
				return "RecordID";
			case "sourceSystemID":
				return "SourceSystemID";
			case "sourceSystemRecordID":
				return "SourceSystemRecordID";
			case "currentPage":
				return "CurrentPage";
			case "pageSize":
				return "PageSize";
			case "sortBy":
				return "SortBy";
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}

/// <summary>
/// This class is used to construct a <seealso cref="ObjectToSourceSystem"/> from data returned by the query for GetObjectToSourceSystemSearch.
/// </summary>		
internal class GetObjectToSourceSystemSearchFactory : IDomainObjectFactory<ObjectToSourceSystem>
{
	/// <summary>
	/// Constructs a <see cref="ObjectToSourceSystem"/> from data returned by the query for GetObjectToSourceSystemSearch.
	/// </summary>
	/// <param name="reader">The data reader.</param>
	public ObjectToSourceSystem Construct(IDataReader reader)
	{
		ObjectToSourceSystem objectToSourceSystem = new ObjectToSourceSystem();

		{
			// RCount must be present in every row of the search result; GetOrdinal throws if the
			// procedure leaves it out.
			int ordinal = reader.GetOrdinal("RCount");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.RCount = reader.GetInt32(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("ObjectToSourceSystemID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.ObjectToSourceSystemID = reader.GetInt32(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("BelongTo");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.BelongTo = reader.GetString(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("RecordID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.RecordID = reader.GetInt32(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("SourceSystemID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.SourceSystemID = reader.GetInt64(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("SourceSystemRecordID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.SourceSystemRecordID = reader.GetString(ordinal);
			}
		}

		

		return objectToSourceSystem;
	}
}
#endregion
#region Factory classes

/// <summary>
/// This class is used to construct an <seealso cref="DbCommand"/> to delete data using the Delete.
/// </summary>		
internal sealed class ObjectToSourceSystemDeleteFactory : IDeleteFactory<int>
{
	/// <summary>
	/// Constructs an <see cref="DbCommand"/> to delete data.
	/// </summary>
	/// <param name="ObjectToSourceSystemID">The identifier of the record to be deleted.</param>
	public DbCommand ConstructDeleteCommand(Database db, int ObjectToSourceSystemID)
	{
		// Delete is by key only; no concurrency value is sent.
		DbCommand dbCommand = db.GetStoredProcCommand("DeleteObjectToSourceSystem");
		
		db.AddInParameter(dbCommand, "ObjectToSourceSystemID", DbType.Int32, ObjectToSourceSystemID);
		
		return dbCommand;
	}

	/// <summary>Maps the name of a db parameter to the name of the corresponding property in the businiess entity.</summary>
	/// <param name="dbParameter">The db parameter name.</param>
	/// <returns>The corresponding business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		switch (dbParameter)
		{
			case "ObjectToSourceSystemID":
				return "ObjectToSourceSystemID";
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
#endregion
#region Factory classes
/// <summary>
/// This class is used to construct an <seealso cref="DbCommand"/> to insert data using the Insert.
/// </summary>		
internal sealed class ObjectToSourceSystemInsertFactory : IInsertFactory<ObjectToSourceSystem>
{
	/// <summary>
	/// Constructs a data from the data held in a <see cref="ObjectToSourceSystem"/>.
	/// </summary>
	/// <param name="objectToSourceSystem">The business entity used to provide the data to be inserted.</param>
	public DbCommand ConstructInsertCommand(Database db, ObjectToSourceSystem objectToSourceSystem)
	{
		DbCommand dbCommand = db.GetStoredProcCommand("InsertObjectToSourceSystem");
		
		// A null string is sent explicitly as DBNull so that a NULL is always sent for a missing
		// value.
		if (objectToSourceSystem.BelongTo == null)
		{
			db.AddInParameter(dbCommand, "belongTo", DbType.String, System.DBNull.Value);
		}
		else
		{		
			db.AddInParameter(dbCommand, "belongTo", DbType.String, objectToSourceSystem.BelongTo);
		}
		// RecordID and SourceSystemID are sent as they stand, with no DBNull branch.
		db.AddInParameter(dbCommand, "recordID", DbType.Int32, objectToSourceSystem.RecordID);
		db.AddInParameter(dbCommand, "sourceSystemID", DbType.Int64, objectToSourceSystem.SourceSystemID);
		if (objectToSourceSystem.SourceSystemRecordID == null)
		{
			db.AddInParameter(dbCommand, "sourceSystemRecordID", DbType.String, System.DBNull.Value);
		}
		else
		{		
			db.AddInParameter(dbCommand, "sourceSystemRecordID", DbType.String, objectToSourceSystem.SourceSystemRecordID);
		}
		
		// The output parameter returns the identity value of the new row; it must be added before
		// the command runs so that SetNewID can read it.
		db.AddParameter(dbCommand, "objectToSourceSystemID", DbType.Int32, ParameterDirection.Output, null, DataRowVersion.Default, null);
		
		return dbCommand;
	}

	/// <summary>
	/// Sets the current identity of the <see cref="ObjectToSourceSystem"/>.
	/// </summary>
	/// <param name="db">The Database being used to obtain the new current identity.</param>
	/// <param name="objectToSourceSystem">The business entity to be updated with the new temporary current identity.</param>
	/// <param name="command">The insert command after it has been executed.</param>
	public void SetNewID(Database db, DbCommand command, ObjectToSourceSystem objectToSourceSystem)
	{
		// The name is looked up with different casing from the "objectToSourceSystemID" parameter
		// added above, so the lookup must match that parameter without regard to case. The cast
		// throws if the procedure leaves the output value NULL.
		int objectToSourceSystemID = (int)db.GetParameterValue(command, "ObjectToSourceSystemID");
		objectToSourceSystem.ObjectToSourceSystemID = objectToSourceSystemID;
	}

	/// <summary>Maps the name of a db parameter to the name of the corresponding property in the businiess entity.</summary>
	/// <param name="dbParameter">The db parameter name.</param>
	/// <returns>The corresponding business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		switch (dbParameter)
		{
			case "objectToSourceSystemID":
				return "ObjectToSourceSystemID";
			case "belongTo":
				return "BelongTo";
			case "recordID":
				return "RecordID";
			case "sourceSystemID":
				return "SourceSystemID";
			case "sourceSystemRecordID":
				return "SourceSystemRecordID";
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
#endregion
#region Factory classes
/// <summary>
/// This class is used to construct an <seealso cref="DbCommand"/> to update data using the Update.
/// </summary>		
internal class ObjectToSourceSystemUpdateFactory : IUpdateFactory<ObjectToSourceSystem>
{
	/// <summary>
	/// Constructs data based on the information held within an <see cref="ObjectToSourceSystem"/>.
	/// </summary>
	/// <param name="objectToSourceSystem">The business entity used for updating the current entities data.</param>
	public DbCommand ConstructUpdateCommand(Database db, ObjectToSourceSystem objectToSourceSystem)
	{
		DbCommand dbCommand = db.GetStoredProcCommand("UpdateObjectToSourceSystem");
		
		// The key picks the row to update and is not itself changed.
		db.AddInParameter(dbCommand, "objectToSourceSystemID", DbType.Int32, objectToSourceSystem.ObjectToSourceSystemID);
		if (objectToSourceSystem.BelongTo == null)
		{
			db.AddInParameter(dbCommand, "belongTo", DbType.String, System.DBNull.Value);
		}
		else
		{		
			db.AddInParameter(dbCommand, "belongTo", DbType.String, objectToSourceSystem.BelongTo);
		}
		db.AddInParameter(dbCommand, "recordID", DbType.Int32, objectToSourceSystem.RecordID);
		db.AddInParameter(dbCommand, "sourceSystemID", DbType.Int64, objectToSourceSystem.SourceSystemID);
		// A null is sent as DBNull so the column can be cleared.
		if (objectToSourceSystem.SourceSystemRecordID == null)
		{
			db.AddInParameter(dbCommand, "sourceSystemRecordID", DbType.String, System.DBNull.Value);
		}
		else
		{		
			db.AddInParameter(dbCommand, "sourceSystemRecordID", DbType.String, objectToSourceSystem.SourceSystemRecordID);
		}
		return dbCommand;
	}

	/// <summary>Maps the name of a db parameter to the name of the corresponding property in the businiess entity.</summary>
	/// <param name="dbParameter">The db parameter name.</param>
	/// <returns>The corresponding business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		switch (dbParameter)
		{
			case "objectToSourceSystemID":
				return "ObjectToSourceSystemID";
			case "belongTo":
				return "BelongTo";
			case "recordID":
				return "RecordID";
			case "sourceSystemID":
				return "SourceSystemID";
			case "sourceSystemRecordID":
				return "SourceSystemRecordID";
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
#endregion
#region Factory classes
/// <summary>
/// This class is used to construct a <seealso cref="ObjectToSourceSystem"/> from data returned by the query for ProcessManyObjectToSourceSystemXML.
/// </summary>		
internal class ProcessManyObjectToSourceSystemXMLFactory : IDomainObjectFactory<ObjectToSourceSystem>
{
	/// <summary>
	/// Constructs a <see cref="ObjectToSourceSystem"/> from data returned by the query for ProcessManyObjectToSourceSystemXML.
	/// </summary>
	/// <param name="reader">The data reader.</param>
	public ObjectToSourceSystem Construct(IDataReader reader)
	{
		// Same columns as the other factories plus ActionRequired, which the procedure adds to
		// each returned row.
		ObjectToSourceSystem objectToSourceSystem = new ObjectToSourceSystem();

		{
			int ordinal = reader.GetOrdinal("ObjectToSourceSystemID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.ObjectToSourceSystemID = reader.GetInt32(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("BelongTo");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.BelongTo = reader.GetString(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("RecordID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.RecordID = reader.GetInt32(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("SourceSystemID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.SourceSystemID = reader.GetInt64(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("SourceSystemRecordID");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.SourceSystemRecordID = reader.GetString(ordinal);
			}
		}

		{
			int ordinal = reader.GetOrdinal("ActionRequired");
			if (reader.IsDBNull(ordinal) == false)
			{
				objectToSourceSystem.ActionRequired = reader.GetString(ordinal);
			}
		}


		
		return objectToSourceSystem;
    }
}

/// <summary>
/// This class is used to construct an <seealso cref="DbCommand"/> to select data using the ProcessManyObjectToSourceSystemXML.
/// </summary>		
internal sealed class ProcessManyObjectToSourceSystemXMLSelectionFactory : ISelectionFactory<string>
{
    /// <summary>
    /// Constructs an <see cref="DbCommand"/> to select data.
    /// </summary>
    /// <param name="db">The database object</param>
    /// <param name="itemXML">A string representation of the items Xml.</param>
    public DbCommand ConstructSelectCommand(Database db, string itemXML)
    {
        DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyObjectToSourceSystemXML");
        
        // The XML is sent as a string parameter, so the procedure must accept character data and
        // parse the XML itself.
        db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
        
        return dbCommand;
	}

	/// <summary>Maps the name of a db parameter to the name of the corresponding property in the businiess entity.</summary>
	/// <param name="dbParameter">The db parameter name.</param>
	/// <returns>The corresponding business entity property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {

            case "XML":
                return "XML";

            default:
                // This ArgumentException carries only the parameter name, with no resource
                // message, unlike the other mappers in this file.
                throw new ArgumentException(dbParameter);
        }
    }
}
#endregion
}
