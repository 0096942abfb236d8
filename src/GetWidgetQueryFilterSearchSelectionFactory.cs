/*
 * Builds the paged search command for widget query filters from a search identity. Every
 * criterion, plus the paging and sorting values, goes to the stored procedure as an input. The
 * mapper turns the procedure's camel-case parameter names back into the identity's property names,
 * so a validation error raised for a parameter is reported against the right property.
 */
namespace BraveNor.LIMS.DAL.DataAccess;

using System;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

internal sealed class GetWidgetQueryFilterSearchSelectionFactory: ISelectionFactory<GetWidgetQueryFilterSearchIdentity>, IDbToBusinessEntityNameMapper
{
	#region ISelectionFactory<GetWidgetQueryFilterSearchIdentity> Members

	public System.Data.Common.DbCommand ConstructSelectCommand(
		Database db, 
		GetWidgetQueryFilterSearchIdentity domainObject)
	{
		System.Data.Common.DbCommand cmd;
		cmd = db.GetStoredProcCommand("GetWidgetQueryFilterSearch");
		// Every parameter is added with no condition, whatever the identity holds, so the command
		// always carries all fourteen inputs, including null criteria.
		db.AddInParameter(cmd, "widgetQueryFilterID", DbType.Int32, domainObject.WidgetQueryFilterID);
		db.AddInParameter(cmd, "widgetID", DbType.Int32, domainObject.WidgetID);
		db.AddInParameter(cmd, "parameterDisplayName", DbType.String, domainObject.ParameterDisplayName);
		db.AddInParameter(cmd, "parameterName", DbType.String, domainObject.ParameterName);
		db.AddInParameter(cmd, "selectionType", DbType.String, domainObject.SelectionType);
		db.AddInParameter(cmd, "controlType", DbType.String, domainObject.ControlType);
		db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
		db.AddInParameter(cmd, "createdBy", DbType.String, domainObject.CreatedBy);
		db.AddInParameter(cmd, "createdOn", DbType.DateTime, domainObject.CreatedOn);
		db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
		db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
		// Paging and sorting values are passed on unchanged. No defaults or bounds are applied
		// here.
		db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
		db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
		db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
		return cmd;
	}

	#endregion

	#region IDbToBusinessEntityNameMapper Members

	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// Names must match exactly, so these cases have to stay in step with the lower-camel
		// spellings used above. An unlisted name, such as "WidgetID" with a capital W, throws an
		// ArgumentException.
		switch (dbParameter)
		{
			case "widgetQueryFilterID":
				return "WidgetQueryFilterID";
			case "widgetID":
				return "WidgetID";
			case "parameterDisplayName":
				return "ParameterDisplayName";
			case "parameterName":
				return "ParameterName";
			case "selectionType":
				return "SelectionType";
			case "controlType":
				return "ControlType";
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
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}

	#endregion
}
