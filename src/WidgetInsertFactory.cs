/*
 * Builds the InsertWidget stored procedure command from a Widget, writes the database-assigned ID
 * back into that Widget, and maps parameter names to property names for error reporting. The
 * repository's Add passes this factory to the generic add routine and, on SqlException, to its
 * error handler. The new ID only exists after the command has run, so SetNewID belongs after
 * execution.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WidgetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Widget>
	{

		public WidgetInsertFactory()
		{
			return;
		}

		public DbCommand ConstructInsertCommand(Database db, Widget widget)
		{
			DbCommand cmd = db.GetStoredProcCommand("InsertWidget");
			// The ID is declared as an output parameter of size 4, the byte width of an Int32, so
			// the procedure can hand back the key.
			db.AddOutParameter(cmd, "widgetID", DbType.Int32, 4);
			// A null string or empty nullable adds no parameter at all rather than a null value,
			// so the procedure receives only the fields the Widget holds. For example, a Widget
			// with only a name set yields the output ID plus widgetName.
			if (!(widget.WidgetName == null))
			{
				db.AddInParameter(cmd, "widgetName", DbType.String, widget.WidgetName);
			}
			if (!(widget.WidgetDescription == null))
			{
				db.AddInParameter(cmd, "widgetDescription", DbType.String, widget.WidgetDescription);
			}
			if (!(widget.WidgetViewName == null))
			{
				db.AddInParameter(cmd, "widgetViewName", DbType.String, widget.WidgetViewName);
			}
			if (widget.WidgetWidth.HasValue)
			{
				db.AddInParameter(cmd, "widgetWidth", DbType.Byte, widget.WidgetWidth);
			}
			if (widget.WidgetTypeID.HasValue)
			{
				db.AddInParameter(cmd, "widgetTypeID", DbType.Int32, widget.WidgetTypeID);
			}
			if (widget.ParentWidgetID.HasValue)
			{
				db.AddInParameter(cmd, "parentWidgetID", DbType.Int32, widget.ParentWidgetID);
			}
			if (widget.ShowParentWidget.HasValue)
			{
				db.AddInParameter(cmd, "showParentWidget", DbType.Boolean, widget.ShowParentWidget);
			}
			if (widget.Flags.HasValue)
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, widget.Flags);
			}
			if (widget.Active.HasValue)
			{
				db.AddInParameter(cmd, "active", DbType.Boolean, widget.Active);
			}
			if (!(widget.CreatedBy == null))
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, widget.CreatedBy);
			}
			if (widget.CreatedOn.HasValue)
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, widget.CreatedOn);
			}
			if (!(widget.LastUpdatedBy == null))
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, widget.LastUpdatedBy);
			}
			if (widget.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, widget.LastUpdatedOn);
			}
			return cmd;
		}

		public void SetNewID(Database db, DbCommand command, Widget widget)
		{
			// The output value is unboxed straight to int, so an output left as DBNull makes this
			// cast throw InvalidCastException.
			widget.WidgetID = ((int)(db.GetParameterValue(command, "WidgetID")));
			return;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			string lowerParameter = dbParameter;
			// Names are matched exactly as the command spells them: "widgetName" gives
			// "WidgetName", and any other casing throws ArgumentException.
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
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

	}

}
