/*
 * Builds the insert command for a widget query filter and, after the command runs, copies the ID
 * the database generated back onto the entity. The ID comes back through a four-byte output
 * parameter. So ConstructInsertCommand must run first, then the command must be executed, and only
 * then can SetNewID read the value. The mapper turns parameter names in database validation errors
 * into the entity's property names.
 */
namespace BraveNor.LIMS.DAL.DataAccess;

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

internal sealed class WidgetQueryFilterInsertFactory: IDbToBusinessEntityNameMapper, IInsertFactory<WidgetQueryFilter>
{
	#region IInsertFactory<WidgetQueryFilter> Members

	public System.Data.Common.DbCommand ConstructInsertCommand(
		Database db, 
		WidgetQueryFilter widgetQueryFilter)
	{
		System.Data.Common.DbCommand cmd;

		cmd = db.GetStoredProcCommand("InsertWidgetQueryFilter");
		// Size 4 matches a 32-bit integer. The entity's current ID is not sent, because this value
		// only flows back from the database.
		db.AddOutParameter(cmd, "widgetQueryFilterID", DbType.Int32, 4);
		db.AddInParameter(cmd, "widgetID", DbType.Int32, widgetQueryFilter.WidgetID);

		// A null string property is left off the command entirely rather than sent as null, so any
		// default the stored procedure declares for that parameter applies.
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

		// Active and both timestamps are always sent, because they are added without a null check.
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

	public void SetNewID(
		Database db, 
		DbCommand command, 
		WidgetQueryFilter widgetQueryFilter)
	{
		// GetParameterValue returns an object, so the value is unboxed to int before it is stored
		// as the new ID.
		widgetQueryFilter.WidgetQueryFilterID = 
			(int)db.GetParameterValue(command, "WidgetQueryFilterID");
	}

	#endregion

	#region IDbToBusinessEntityNameMapper Members

	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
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

	#endregion
}
