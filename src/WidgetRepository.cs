/*
 * Gives callers typed operations for reading, searching, adding, removing and saving Widget
 * records. Each operation pairs a matching command factory with an inherited generic routine of
 * the Repository base class. Every method catches only SqlException and passes it, with its
 * factory as the name mapper, to HandleSqlException, which always throws. Other exception types
 * pass through unchanged. The database name is handed to the base constructor and also kept in a
 * field.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	public sealed class WidgetRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.Widget>
	{
		private string databaseName;

		public WidgetRepository(string databaseName) : 
				base(databaseName)
		{
			this.databaseName = databaseName;
		}

		public List<BraveNor.LIMS.DAL.BusinessEntities.Widget> GetAllFromWidget()
		{
			ISelectionFactory<BraveNor.LIMS.DAL.DataAccess.NullableIdentity> selection = new GetAllFromWidgetSelectionFactory();
			try
			{
				BraveNor.LIMS.DAL.DataAccess.NullableIdentity nullableIdentity = new BraveNor.LIMS.DAL.DataAccess.NullableIdentity();
				return Find<BraveNor.LIMS.DAL.DataAccess.NullableIdentity>(selection, new GetAllFromWidgetFactory(), nullableIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selection);
			}
			return new List<BraveNor.LIMS.DAL.BusinessEntities.Widget>();
		}

		public BraveNor.LIMS.DAL.BusinessEntities.Widget GetWidgetByWidgetID(int WidgetIDField)
		{
			ISelectionFactory<int> selection = new GetWidgetByWidgetIDSelectionFactory();
			try
			{
				return FindOne<int>(selection, new GetWidgetByWidgetIDFactory(), WidgetIDField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selection);
			}
			return new BraveNor.LIMS.DAL.BusinessEntities.Widget();
		}

		public List<BraveNor.LIMS.DAL.BusinessEntities.Widget> GetWidgetByWidgetIDs(List<int> WidgetIDsField)
		{
			ISelectionFactory<List<int>> selection = new GetWidgetByWidgetIDsSelectionFactory();
			try
			{
				return Find<List<int>>(selection, new GetWidgetByWidgetIDsFactory(), WidgetIDsField);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selection);
			}
			return new List<BraveNor.LIMS.DAL.BusinessEntities.Widget>();
		}

		public List<BraveNor.LIMS.DAL.BusinessEntities.Widget> GetWidgetSearch(int? widgetID, string widgetName, string widgetDescription, string widgetViewName, byte? widgetWidth, int? widgetTypeID, int? parentWidgetID, bool? showParentWidget, int? flags, bool? active, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
		{
			ISelectionFactory<GetWidgetSearchIdentity> selection = new GetWidgetSearchSelectionFactory();
			try
			{
				// The 17 search arguments are bundled into one identity, so the generic Find can
				// carry them as a single key to GetWidgetSearchSelectionFactory.
				GetWidgetSearchIdentity getWidgetSearchIdentity = new GetWidgetSearchIdentity(widgetID, widgetName, widgetDescription, widgetViewName, widgetWidth, widgetTypeID, parentWidgetID, showParentWidget, flags, active, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn, currentPage, pageSize, sortBy);
				return Find<GetWidgetSearchIdentity>(selection, new GetWidgetSearchFactory(), getWidgetSearchIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selection);
			}
			return new List<BraveNor.LIMS.DAL.BusinessEntities.Widget>();
		}

		public void Add(BraveNor.LIMS.DAL.BusinessEntities.Widget widget)
		{
			// The factory is typed as WidgetInsertFactory so the same instance can serve both as
			// the insert factory and as the name mapper in the catch.
			WidgetInsertFactory factory = new WidgetInsertFactory();
			try
			{
				Add(factory, widget);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public void Remove(int WidgetID)
		{
			IDeleteFactory<int> factory = new WidgetDeleteFactory();
			try
			{
				Remove<int>(factory, WidgetID);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		public void Save(BraveNor.LIMS.DAL.BusinessEntities.Widget widget)
		{
			WidgetUpdateFactory factory = new WidgetUpdateFactory();
			try
			{
				Save(factory, widget);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, factory);
			}
		}

		private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
		{
			// Only user-raised SQL errors are sorted further. Any other error number, or a
			// user-raised error whose State matches neither case, reaches the
			// RepositoryFailureException wrapper below.
			if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
			{
				// Check the State property of the SqlException to see 
				// if this is a validation exception or a concurrency exception.
				switch (ex.State)
				{
					case SQLServer.ErrorCodes.ValidationError:
						// This is a validation exception.
						// Parse the error message, which has the 
						// format BusinessEntityProperty:ErrorReason.
						string rawMessage = ex.Errors[0].Message;
						// Worked example: "widgetName:too long" splits into "widgetName" and "too
						// long", and the insert or update mapper turns the first into
						// "WidgetName". Text after a second colon is dropped. If the mapper does
						// not know the name, its ArgumentException escapes instead of a validation
						// exception.
						string[] errorMessage = rawMessage.Split(new char[] { ':' });
						throw new RepositoryValidationException(
								mapper.MapDbParameterToBusinessEntityProperty(errorMessage[0]),
								errorMessage[1], ex);
					case SQLServer.ErrorCodes.ConcurrencyViolationError:
						// This is a concurrency exception.
						throw new ConcurrencyViolationException(ex.Message, ex);
				}
			}

			// Nothing special, so just wrap the original exception.
			throw new RepositoryFailureException(ex);
		}

	}

}
