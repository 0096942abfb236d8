/*
 * Turns the reader's current row into a new Widget by looking up each column by name and copying
 * it into the matching property. Columns that hold a database null are skipped, so those
 * properties keep the value a fresh Widget starts with. The reader must already be on a row, and
 * this code neither advances it nor closes it.
 */
namespace BraveNor.LIMS.DAL.DataAccess;

using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

internal class GetAllFromWidgetFactory: IDomainObjectFactory<Widget>
{
	#region IDomainObjectFactory<Widget> Members

	/// <summary>
	/// Every listed column must be in the result set, because GetOrdinal throws for an unknown
	/// name. Extra columns are ignored.
	/// </summary>
	public Widget Construct(IDataReader reader)
	{
		Widget widget = new Widget();

		int index = reader.GetOrdinal("WidgetID");
		if (!reader.IsDBNull(index))
		{
			widget.WidgetID = reader.GetInt32(index);
		}

		index = reader.GetOrdinal("WidgetName");
		if (!reader.IsDBNull(index))
		{
			widget.WidgetName = reader.GetString(index);
		}

		index = reader.GetOrdinal("WidgetDescription");
		if (!reader.IsDBNull(index))
		{
			widget.WidgetDescription = reader.GetString(index);
		}

		index = reader.GetOrdinal("WidgetViewName");
		if (!reader.IsDBNull(index))
		{
			widget.WidgetViewName = reader.GetString(index);
		}

		index = reader.GetOrdinal("WidgetWidth");
		if (!reader.IsDBNull(index))
		{
			// GetByte reads the width as one unsigned byte, so the column must come back as a
			// byte-sized type and its values lie between 0 and 255.
			widget.WidgetWidth = reader.GetByte(index);
		}

		index = reader.GetOrdinal("WidgetTypeID");
		if (!reader.IsDBNull(index))
		{
			widget.WidgetTypeID = reader.GetInt32(index);
		}

		index = reader.GetOrdinal("ParentWidgetID");
		if (!reader.IsDBNull(index))
		{
			widget.ParentWidgetID = reader.GetInt32(index);
		}

		index = reader.GetOrdinal("ShowParentWidget");
		if (!reader.IsDBNull(index))
		{
			widget.ShowParentWidget = reader.GetBoolean(index);
		}

		index = reader.GetOrdinal("Flags");
		if (!reader.IsDBNull(index))
		{
			widget.Flags = reader.GetInt32(index);
		}

		index = reader.GetOrdinal("Active");
		if (!reader.IsDBNull(index))
		{
			widget.Active = reader.GetBoolean(index);
		}

		index = reader.GetOrdinal("CreatedBy");
		if (!reader.IsDBNull(index))
		{
			widget.CreatedBy = reader.GetString(index);
		}

		index = reader.GetOrdinal("CreatedOn");
		if (!reader.IsDBNull(index))
		{
			widget.CreatedOn = reader.GetDateTime(index);
		}

		index = reader.GetOrdinal("LastUpdatedBy");
		if (!reader.IsDBNull(index))
		{
			widget.LastUpdatedBy = reader.GetString(index);
		}

		index = reader.GetOrdinal("LastUpdatedOn");
		if (!reader.IsDBNull(index))
		{
			widget.LastUpdatedOn = reader.GetDateTime(index);
		}

		return widget;
	}

	#endregion
}
