/*
 * Builds the update command for an existing widget query filter, identified by its
 * WidgetQueryFilterID. It also maps the procedure's parameter names back to entity properties for
 * validation errors. Unlike the insert, the ID is sent as an input and nothing is read back
 * afterwards.
 */
namespace BraveNor.LIMS.DAL.DataAccess;

using System;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

internal class WidgetQueryFilterUpdateFactory: IDbToBusinessEntityNameMapper, IUpdateFactory<WidgetQueryFilter>
{
	public System.Data.Common.DbCommand ConstructUpdateCommand(
		Database db, 
		WidgetQueryFilter widgetQueryFilter)
	{
		System.Data.Common.DbCommand cmd;

		cmd = db.GetStoredProcCommand("UpdateWidgetQueryFilter");
		// The ID picks which row changes. Its value is sent as it is, with no check here that it
		// refers to a saved filter.
		db.AddInParameter(cmd, "widgetQueryFilterID", DbType.Int32, widgetQueryFilter.WidgetQueryFilterID);
		db.AddInParameter(cmd, "widgetID", DbType.Int32, widgetQueryFilter.WidgetID);

		// A null string is left off the command rather than passed as null, so that column depends
		// on how the procedure treats a missing parameter.
		if (widgetQueryFilter.ParameterDisplayName != null)
		{
			db.AddInParameter(cmd, "parameterDisplayName", DbType.String, widgetQueryFilter.ParameterDisplayName);
		}

		if (widgetQueryFilter.ParameterName != null)
		{
			db.AddInParameter(cmd, "parameterName", DbType.String, widgetQueryFilter.ParameterName);
		}

		if (widgetQueryFilter.SelectionType != null)
		{
			db.AddInParameter(cmd, "selectionType", DbType.String, widgetQueryFilter.SelectionType);
		}

		if (widgetQueryFilter.ControlType != null)
		{
			db.AddInParameter(cmd, "controlType", DbType.String, widgetQueryFilter.ControlType);
		}

		// Active and both timestamps are sent on every update, because they are added without a
		// null check.
		db.AddInParameter(cmd, "active", DbType.Boolean, widgetQueryFilter.Active);

		if (widgetQueryFilter.CreatedBy != null)
		{
			db.AddInParameter(cmd, "createdBy", DbType.String, widgetQueryFilter.CreatedBy);
		}

		db.AddInParameter(cmd, "createdOn", DbType.DateTime, widgetQueryFilter.CreatedOn);

		if (widgetQueryFilter.LastUpdatedBy != null)
		{
			db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, widgetQueryFilter.LastUpdatedBy);
		}

		db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, widgetQueryFilter.LastUpdatedOn);
		return cmd;
	}

	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// Matching is exact and case-sensitive against the lower-camel names used above. For
		// example, "selectionType" returns "SelectionType", and any unknown name throws an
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
			default:
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
