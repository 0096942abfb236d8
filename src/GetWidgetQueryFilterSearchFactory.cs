/*
 * Maps a row of a search result onto a WidgetQueryFilter, reading the RCount column first and then
 * the same eleven filter columns as the other WidgetQueryFilter factories. The reader has to be
 * positioned on the row already, since Construct never calls Read; the caller repeats the call for
 * each row. Every column is found by name and checked with IsDBNull before a typed getter reads
 * it, so a NULL leaves the property untouched while a missing column name makes GetOrdinal throw.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///<summary>
    ///"This class contains methods to map data reader object to 
    ///WidgetQueryFilterSearchFactory object"
    ///</summary>
    internal class GetWidgetQueryFilterSearchFactory : IDomainObjectFactory<WidgetQueryFilter>
    {
        /// <summary>
        /// "Method to map data reader object to domain object. This 
        /// method transfers values from data reader object to domain object"
        /// </summary>
        /// <param name="reader">"Data reader object that contains values from 
        /// database"</param>
        /// <returns>"Retrun WidgetQueryFilter object populated with 
        /// values"</returns>
        public WidgetQueryFilter Construct(IDataReader reader)
        {
            // Each call creates its own object, so the value copied from RCount and the filter
            // fields belong to this row only.
            WidgetQueryFilter widgetQueryFilter = new WidgetQueryFilter();
            // RCount must be present in every row of this result set, unlike the other
            // WidgetQueryFilter factories, which do not read it; a result set without this column
            // makes GetOrdinal throw.
            int recordCountFieldIndex = reader.GetOrdinal("RCount");
            // A NULL RCount leaves the property at the constructor default rather than failing the
            // whole row.
            if (!reader.IsDBNull(recordCountFieldIndex))
            {
                // GetInt32 requires an int column here; a bigint RCount makes the reader throw
                // instead of narrowing it.
                widgetQueryFilter.RCount = reader.GetInt32(recordCountFieldIndex);
            }
            // The remaining lookups use the same name-then-NULL-check pattern, so adding a column
            // means adding one more such block with the matching typed getter.
            int WidgetQueryFilterIDIndex = reader.GetOrdinal("WidgetQueryFilterID");
            if (!reader.IsDBNull(WidgetQueryFilterIDIndex))
            {
                widgetQueryFilter.WidgetQueryFilterID = reader.GetInt32(WidgetQueryFilterIDIndex);
            }
            int WidgetIDIndex = reader.GetOrdinal("WidgetID");
            if (!reader.IsDBNull(WidgetIDIndex))
            {
                widgetQueryFilter.WidgetID = reader.GetInt32(WidgetIDIndex);
            }
            int ParameterDisplayNameIndex = reader.GetOrdinal("ParameterDisplayName");
            if (!reader.IsDBNull(ParameterDisplayNameIndex))
            {
                widgetQueryFilter.ParameterDisplayName = reader.GetString(ParameterDisplayNameIndex);
            }
            int ParameterNameIndex = reader.GetOrdinal("ParameterName");
            if (!reader.IsDBNull(ParameterNameIndex))
            {
                widgetQueryFilter.ParameterName = reader.GetString(ParameterNameIndex);
            }
            int SelectionTypeIndex = reader.GetOrdinal("SelectionType");
            if (!reader.IsDBNull(SelectionTypeIndex))
            {
                widgetQueryFilter.SelectionType = reader.GetString(SelectionTypeIndex);
            }
            int ControlTypeIndex = reader.GetOrdinal("ControlType");
            if (!reader.IsDBNull(ControlTypeIndex))
            {
                widgetQueryFilter.ControlType = reader.GetString(ControlTypeIndex);
            }
            int ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveIndex))
            {
                widgetQueryFilter.Active = reader.GetBoolean(ActiveIndex);
            }
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex))
            {
                widgetQueryFilter.CreatedBy = reader.GetString(CreatedByIndex);
            }
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
            {
                widgetQueryFilter.CreatedOn = reader.GetDateTime(CreatedOnIndex);
            }
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex))
            {
                widgetQueryFilter.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
            }
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
            {
                widgetQueryFilter.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
            }
            // Returned for every row, so the caller always gets an object even if all columns,
            // including RCount, were NULL.
            return widgetQueryFilter;
        }
    }
}
