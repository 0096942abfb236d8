/*
 * Handles reads and writes of widget query filters. For each operation it pairs a command factory
 * with a row factory and hands both to the base Repository's Find, FindOne, Add, Remove or Save.
 * Any SqlException from those calls goes to HandleSqlException, which throws on every path and
 * turns database errors into repository exceptions. The mapper passed to it is the factory that
 * built the failing command, so validation errors name entity properties. The database name is
 * stored in a field and is also given to the base constructor.
 */
namespace BraveNor.LIMS.DAL.DataAccess;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

public sealed class WidgetQueryFilterRepository: Repository<WidgetQueryFilter>
{
	private String databaseName;

	public WidgetQueryFilterRepository(String databaseName)
		: base(databaseName)
	{
		this.databaseName = databaseName;
	}

	public List<WidgetQueryFilter> GetAllFromWidgetQueryFilter()
	{
		ISelectionFactory<NullableIdentity> factory = new GetAllFromWidgetQueryFilterSelectionFactory();
		try
		{
			NullableIdentity identity = new NullableIdentity();
			return Find(factory, new GetAllFromWidgetQueryFilterFactory(), identity);
		}
		catch (SqlException ex)
		{
			HandleSqlException(ex, factory);
		}

		// This return is never reached, because HandleSqlException throws on every path. It exists
		// so that every code path returns a value.
		return new List<WidgetQueryFilter>();
	}

	public WidgetQueryFilter GetWidgetQueryFilterByWidgetQueryFilterID(Int32 WidgetQueryFilterIDField)
	{
		ISelectionFactory<Int32> factory = new GetWidgetQueryFilterByWidgetQueryFilterIDSelectionFactory();
		try
		{
			// FindOne's result is returned as it is. The empty WidgetQueryFilter below is never
			// reached, because the handler always throws.
			return FindOne(factory, new GetWidgetQueryFilterByWidgetQueryFilterIDFactory(), WidgetQueryFilterIDField);
		}
		catch (SqlException ex)
		{
			HandleSqlException(ex, factory);
		}

		return new WidgetQueryFilter();
	}

	public List<WidgetQueryFilter> GetWidgetQueryFilterByWidgetQueryFilterIDs(List<Int32> WidgetQueryFilterIDsField)
	{
		ISelectionFactory<List<Int32>> factory = new GetWidgetQueryFilterByWidgetQueryFilterIDsSelectionFactory();
		try
		{
			return Find(factory, new GetWidgetQueryFilterByWidgetQueryFilterIDsFactory(), WidgetQueryFilterIDsField);
		}
		catch (SqlException ex)
		{
			HandleSqlException(ex, factory);
		}

		return new List<WidgetQueryFilter>();
	}

	public List<WidgetQueryFilter> GetWidgetQueryFilterSearch(
		Int32? widgetQueryFilterID, 
		Int32? widgetID, 
		String parameterDisplayName, 
		String parameterName, 
		String selectionType, 
		String controlType, 
		Boolean? active, 
		String createdBy, 
		DateTime? createdOn, 
		String lastUpdatedBy, 
		DateTime? lastUpdatedOn, 
		Int32? currentPage, 
		Int32? pageSize, 
		String sortBy)
	{
		ISelectionFactory<GetWidgetQueryFilterSearchIdentity> factory = new GetWidgetQueryFilterSearchSelectionFactory();
		try
		{
			// Every search argument, including nulls and the paging values, is wrapped unchanged
			// in the identity that the selection factory turns into procedure parameters.
			GetWidgetQueryFilterSearchIdentity identity = new GetWidgetQueryFilterSearchIdentity(
				widgetQueryFilterID, 
				widgetID, 
				parameterDisplayName, 
				parameterName, 
				selectionType, 
				controlType, 
				active, 
				createdBy, 
				createdOn, 
				lastUpdatedBy, 
				lastUpdatedOn, 
				currentPage, 
				pageSize, 
				sortBy);
			return Find(factory, new GetWidgetQueryFilterSearchFactory(), identity);
		}
		catch (SqlException ex)
		{
			HandleSqlException(ex, factory);
		}

		return new List<WidgetQueryFilter>();
	}

	public void Add(WidgetQueryFilter widgetQueryFilter)
	{
		WidgetQueryFilterInsertFactory factory = new WidgetQueryFilterInsertFactory();
		try
		{
			// The insert factory is also the error mapper, so a validation failure reported as
			// "parameterName:..." is raised against ParameterName.
			Add(factory, widgetQueryFilter);
		}
		catch (SqlException ex)
		{
			HandleSqlException(ex, factory);
		}
	}

	public void Remove(Int32 WidgetQueryFilterID)
	{
		IDeleteFactory<Int32> factory = new WidgetQueryFilterDeleteFactory();
		try
		{
			Remove(factory, WidgetQueryFilterID);
		}
		catch (SqlException ex)
		{
			HandleSqlException(ex, factory);
		}
	}

	public void Save(WidgetQueryFilter widgetQueryFilter)
	{
		WidgetQueryFilterUpdateFactory factory = new WidgetQueryFilterUpdateFactory();
		try
		{
			Save(factory, widgetQueryFilter);
		}
		catch (SqlException ex)
		{
			HandleSqlException(ex, factory);
		}
	}

	public List<WidgetQueryFilter> GetWidgetQueryFiltersByWidgetIDWithData(
		Int32 widgetID, 
		String userName, 
		String businessUnitCode)
	{
		ISelectionFactory<GetWidgetQueryFiltersByWidgetIDWithDataIdentity> factory = new GetWidgetQueryFiltersByWidgetIDWithDataSelectionFactory();
		try
		{
			// The user name and business unit code go with the widget ID in a single identity
			// object.
			GetWidgetQueryFiltersByWidgetIDWithDataIdentity identity = new GetWidgetQueryFiltersByWidgetIDWithDataIdentity(
				widgetID, 
				userName, 
				businessUnitCode);
			return Find(factory, new GetWidgetQueryFiltersByWidgetIDWithDataFactory(), identity);
		}
		catch (SqlException ex)
		{
			HandleSqlException(ex, factory);
		}

		return new List<WidgetQueryFilter>();
	}

	// Client code should handle up exceptions:
	// - RepositoryFailureException: (from the data store) every code can check against this exception type
	// - RepositoryValidationException: in case of Add() and save() code should manage correctly this exception
	// - ConcurrencyViolationException: (mapped from DB) in case of save() code should manage correctly this exception 
	private void HandleSqlException(
		SqlException ex,
		IDbToBusinessEntityNameMapper mapper)
	{
		// Custom errors -- raised from sql server -- always use number 50000
		if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
		{
			// Custom error RepositoryValidationException: the _state_ always contain 1
			switch (ex.State)
			{
				// A state other than the two handled here leaves the switch and ends in the
				// generic RepositoryFailureException below.
				case SQLServer.ErrorCodes.ValidationError:
					// The first error's message is split on colons. The part before the first
					// colon is the database parameter name, and the next part is the message. For
					// example, "widgetID:Widget does not exist" gives property WidgetID and
					// message "Widget does not exist". If the mapper does not know the name, its
					// ArgumentException escapes instead of the validation exception.
					String[] arrayDbParameter = ex.Errors[0].Message.Split(':');
					throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(arrayDbParameter[0]), arrayDbParameter[1], ex);
				// Custom error ConcurrencyViolationException: the _state_ always contain 2
				case SQLServer.ErrorCodes.ConcurrencyViolationError:
					throw new ConcurrencyViolationException(ex.Message, ex);
			}
		}

		// Map all other sqlExceptions in generic RepositoryFailureException
		throw new RepositoryFailureException(ex);
	}
}
