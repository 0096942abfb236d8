/*
 * Turns one row of widget search results into a Widget entity. Each expected column is read by
 * name, and any database-null column is skipped so its property keeps the value the new Widget
 * started with. The columns match the fields the search selection factory filters on, plus RCount.
 */
using System;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetWidgetSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Widget>
	{

		public BraveNor.LIMS.DAL.BusinessEntities.Widget Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.Widget widget = new BraveNor.LIMS.DAL.BusinessEntities.Widget();
			// RCount is read from the result rows but is not among the search parameters. Its
			// column must exist in every row, or GetOrdinal throws IndexOutOfRangeException.
			int rCountIndex = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountIndex))
			{
				widget.RCount = reader.GetInt32(rCountIndex);
			}
			int widgetIDIndex = reader.GetOrdinal("WidgetID");
			if (!reader.IsDBNull(widgetIDIndex))
			{
				widget.WidgetID = reader.GetInt32(widgetIDIndex);
			}
			int widgetNameIndex = reader.GetOrdinal("WidgetName");
			if (!reader.IsDBNull(widgetNameIndex))
			{
				widget.WidgetName = reader.GetString(widgetNameIndex);
			}
			int widgetDescriptionIndex = reader.GetOrdinal("WidgetDescription");
			if (!reader.IsDBNull(widgetDescriptionIndex))
			{
				widget.WidgetDescription = reader.GetString(widgetDescriptionIndex);
			}
			int widgetViewNameIndex = reader.GetOrdinal("WidgetViewName");
			if (!reader.IsDBNull(widgetViewNameIndex))
			{
				widget.WidgetViewName = reader.GetString(widgetViewNameIndex);
			}
			int widgetWidthIndex = reader.GetOrdinal("WidgetWidth");
			if (!reader.IsDBNull(widgetWidthIndex))
			{
				// GetByte needs a byte-typed column such as SQL Server tinyint. A wider integer
				// column throws InvalidCastException instead of being narrowed.
				widget.WidgetWidth = reader.GetByte(widgetWidthIndex);
			}
			int widgetTypeIDIndex = reader.GetOrdinal("WidgetTypeID");
			if (!reader.IsDBNull(widgetTypeIDIndex))
			{
				widget.WidgetTypeID = reader.GetInt32(widgetTypeIDIndex);
			}
			int parentWidgetIDIndex = reader.GetOrdinal("ParentWidgetID");
			if (!reader.IsDBNull(parentWidgetIDIndex))
			{
				widget.ParentWidgetID = reader.GetInt32(parentWidgetIDIndex);
			}
			int showParentWidgetIndex = reader.GetOrdinal("ShowParentWidget");
			if (!reader.IsDBNull(showParentWidgetIndex))
			{
				// GetBoolean needs a bit column; an integer 0 or 1 is not converted and makes the
				// getter throw.
				widget.ShowParentWidget = reader.GetBoolean(showParentWidgetIndex);
			}
			int flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex))
			{
				widget.Flags = reader.GetInt32(flagsIndex);
			}
			int activeIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeIndex))
			{
				widget.Active = reader.GetBoolean(activeIndex);
			}
			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByIndex))
			{
				widget.CreatedBy = reader.GetString(createdByIndex);
			}
			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnIndex))
			{
				widget.CreatedOn = reader.GetDateTime(createdOnIndex);
			}
			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex))
			{
				widget.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			}
			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex))
			{
				widget.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			}
			// Column order in the result set does not matter, since every lookup is by name, and
			// only the current row is read.
			return widget;
		}

	}

}
