/*
 * Turns the current row of an IDataReader into a new WidgetQueryFilter by copying eleven named
 * columns into the matching properties. Construct reads only the row the caller has already moved
 * to and never calls Read itself, so the caller drives iteration and calls Construct once per row.
 * Columns are looked up by name, so their order in the result set does not matter, but all eleven
 * names must be present or GetOrdinal throws.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// "This class is used to map data from database to 
    /// domain object it represents"
    /// </summary>
    internal class GetAllFromWidgetQueryFilterFactory : IDomainObjectFactory<WidgetQueryFilter>
    {
        /// <summary>
        /// "Maps the data from data reader to domain object"
        /// </summary>
        ///<param name="reader">"Data reader object to map"</param>
        ///<returns>"Returns the domain object populated with data"</returns>
        public WidgetQueryFilter Construct(IDataReader reader)
        {
            // A new object is built on every call, so rows never share state; any property whose
            // column is NULL keeps whatever value this constructor gives it.
            WidgetQueryFilter widgetQueryFilter = new WidgetQueryFilter();
            int WidgetQueryFilterIDFieldIndex = reader.GetOrdinal("WidgetQueryFilterID");
            // The IsDBNull check must come before the typed getter, because GetInt32 and the other
            // typed getters are not meant to be called on a NULL value; the same guard repeats for
            // each column below.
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
                // GetBoolean expects a boolean column type; the reader throws rather than
                // converting a column of another type, such as an int flag.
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
                // The DateTime is taken exactly as the reader returns it, with no time zone
                // conversion applied here.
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
            // An object is returned even when every column was NULL, so each row yields a
            // WidgetQueryFilter and never null.
            return widgetQueryFilter;
        }
    }
}
