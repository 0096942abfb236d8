/*
 * Builds a WidgetQueryFilter from the current reader row, copying the eleven usual filter columns
 * plus a twelfth column named Data. Construct reads only the row the caller has already moved to
 * and never advances the reader, so it is called once per row. Each column is found by name with
 * GetOrdinal, skipped when IsDBNull reports NULL, and read with the getter matching its property
 * type; the result set therefore has to contain all twelve names, or GetOrdinal throws.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// "This class is used to map data from database to 
    /// domain object it represents"
    /// </summary>
    internal class GetWidgetQueryFiltersByWidgetIDWithDataFactory : IDomainObjectFactory<WidgetQueryFilter>
    {
        /// <summary>
        /// "Maps the data from data reader to domain object"
        /// </summary>
        ///<param name="reader">"Data reader object to map"</param>
        ///<returns>"Returns the domain object populated with data"</returns>
        public WidgetQueryFilter Construct(IDataReader reader)
        {
            // A new object per row keeps values from one row from leaking into the next; NULL
            // columns leave the constructor defaults in place.
            WidgetQueryFilter widgetQueryFilter = new WidgetQueryFilter();
            int WidgetQueryFilterIDFieldIndex = reader.GetOrdinal("WidgetQueryFilterID");
            // Checking for NULL first keeps GetInt32 from being called on a missing value; every
            // column below follows the same guard.
            if (!reader.IsDBNull(WidgetQueryFilterIDFieldIndex))
			{
                widgetQueryFilter.WidgetQueryFilterID = reader.GetInt32(WidgetQueryFilterIDFieldIndex);
            }
            int WidgetIDFieldIndex = reader.GetOrdinal("WidgetID");
            if (!reader.IsDBNull(WidgetIDFieldIndex))
			{
                widgetQueryFilter.WidgetID = reader.GetInt32(WidgetIDFieldIndex);
            }
            int ParameterDisplayNameFieldIndex = reader.GetOrdinal("ParameterDisplayName");
            if (!reader.IsDBNull(ParameterDisplayNameFieldIndex))
			{
                widgetQueryFilter.ParameterDisplayName = reader.GetString(ParameterDisplayNameFieldIndex);
            }
            int ParameterNameFieldIndex = reader.GetOrdinal("ParameterName");
            if (!reader.IsDBNull(ParameterNameFieldIndex))
			{
                widgetQueryFilter.ParameterName = reader.GetString(ParameterNameFieldIndex);
            }
            int SelectionTypeFieldIndex = reader.GetOrdinal("SelectionType");
            if (!reader.IsDBNull(SelectionTypeFieldIndex))
			{
                widgetQueryFilter.SelectionType = reader.GetString(SelectionTypeFieldIndex);
            }
            int ControlTypeFieldIndex = reader.GetOrdinal("ControlType");
            if (!reader.IsDBNull(ControlTypeFieldIndex))
			{
                widgetQueryFilter.ControlType = reader.GetString(ControlTypeFieldIndex);
            }
            int ActiveFieldIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveFieldIndex))
			{
                widgetQueryFilter.Active = reader.GetBoolean(ActiveFieldIndex);
            }
            int CreatedByFieldIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByFieldIndex))
			{
                widgetQueryFilter.CreatedBy = reader.GetString(CreatedByFieldIndex);
            }
            int CreatedOnFieldIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnFieldIndex))
			{
                widgetQueryFilter.CreatedOn = reader.GetDateTime(CreatedOnFieldIndex);
            }
            int LastUpdatedByFieldIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByFieldIndex))
			{
                widgetQueryFilter.LastUpdatedBy = reader.GetString(LastUpdatedByFieldIndex);
            }
            int LastUpdatedOnFieldIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnFieldIndex))
			{
                widgetQueryFilter.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnFieldIndex);
            }
            // Data is the column that sets this factory apart from the other WidgetQueryFilter
            // mappers, so any query whose result set lacks a column named Data makes GetOrdinal
            // throw here.
            int DataFieldIndex = reader.GetOrdinal("Data");
            if (!reader.IsDBNull(DataFieldIndex))
			{
                // Data is read as a string, so the column must be a character type; a NULL leaves
                // Data unassigned instead of setting it to an empty string.
                widgetQueryFilter.Data = reader.GetString(DataFieldIndex);
            }
            // Returned even when every column was NULL, so a row never produces a null result.
            return widgetQueryFilter;
        }
    }
}
