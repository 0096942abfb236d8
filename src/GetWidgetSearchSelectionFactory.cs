/*
 * Builds the GetWidgetSearch stored procedure command from a GetWidgetSearchIdentity and
 * translates database parameter names back into property names. The repository's search method
 * creates the identity and passes it, with this factory, to the generic finder. On SqlException it
 * hands the same factory to its exception handler as the name mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWidgetSearchSelectionFactory : ISelectionFactory<GetWidgetSearchIdentity>, IDbToBusinessEntityNameMapper
	{

		public GetWidgetSearchSelectionFactory()
		{
			return;
		}

		public DbCommand ConstructSelectCommand(Database db, GetWidgetSearchIdentity domainObject)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetWidgetSearch");
			// Every property is added as an input parameter whether or not it holds a value,
			// unlike in the insert and update factories. The procedure therefore always receives
			// all 17 parameters, with nulls for any criteria the caller left out.
			db.AddInParameter(cmd, "widgetID", DbType.Int32, domainObject.WidgetID);
			db.AddInParameter(cmd, "widgetName", DbType.String, domainObject.WidgetName);
			db.AddInParameter(cmd, "widgetDescription", DbType.String, domainObject.WidgetDescription);
			db.AddInParameter(cmd, "widgetViewName", DbType.String, domainObject.WidgetViewName);
			db.AddInParameter(cmd, "widgetWidth", DbType.Byte, domainObject.WidgetWidth);
			db.AddInParameter(cmd, "widgetTypeID", DbType.Int32, domainObject.WidgetTypeID);
			db.AddInParameter(cmd, "parentWidgetID", DbType.Int32, domainObject.ParentWidgetID);
			db.AddInParameter(cmd, "showParentWidget", DbType.Boolean, domainObject.ShowParentWidget);
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(cmd, "createdBy", DbType.String, domainObject.CreatedBy);
			db.AddInParameter(cmd, "createdOn", DbType.DateTime, domainObject.CreatedOn);
			db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
			db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
			// Paging and sorting travel as ordinary parameters; nothing here computes offsets or
			// checks the sort text.
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			string lowerParameter = dbParameter;
			// The match is exact and case-sensitive: "sortBy" gives "SortBy", while "SortBy" or
			// "sortby" falls to the default and throws ArgumentException.
			switch (lowerParameter)
			{
				case "widgetID":
					return "WidgetID";
				case "widgetName":
					return "WidgetName";
				case "widgetDescription":
					return "WidgetDescription";
				case "widgetViewName":
					return "WidgetViewName";
				case "widgetWidth":
					return "WidgetWidth";
				case "widgetTypeID":
					return "WidgetTypeID";
				case "parentWidgetID":
					return "ParentWidgetID";
				case "showParentWidget":
					return "ShowParentWidget";
				case "flags":
					return "Flags";
				case "active":
					return "Active";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					// dbParameter is passed as the exception's parameter name, so the unmatched
					// text is carried in the exception.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

	}

}
