/*
 * Pairs each GetPrecisionParameterSearch input parameter with the property it is taken from. The
 * Parameter value is the lower camel case form and the Property value the Pascal case form of the
 * same word, as in name and Name. There are fifteen pairs: twelve name fields that also appear as
 * result columns, and three carry paging and sorting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Parameter names of the GetPrecisionParameterSearch procedure and the properties they map to.
    /// </summary>
    internal static class GetPrecisionParameterSearchBusinessEntityRules
    {
        public const string ActiveParameter = "active";
        public const string ActiveProperty = "Active";
        public const string BelongsToParameter = "belongsTo";
        public const string BelongsToProperty = "BelongsTo";
        public const string CaptionParameter = "caption";
        public const string CaptionProperty = "Caption";
        /// <summary>
        /// CurrentPage, PageSize and SortBy have no counterpart among the search result columns.
        /// </summary>
        public const string CurrentPageParameter = "currentPage";
        public const string CurrentPageProperty = "CurrentPage";
        public const string DataTypeParameter = "dataType";
        public const string DataTypeProperty = "DataType";
        public const string DivisionIDParameter = "divisionID";
        public const string DivisionIDProperty = "DivisionID";
        public const string EntryTypeParameter = "entryType";
        public const string EntryTypeProperty = "EntryType";
        public const string FieldValueParameter = "fieldValue";
        public const string FieldValueProperty = "FieldValue";
        public const string ListSourceParameter = "listSource";
        public const string ListSourceProperty = "ListSource";
        public const string LocationIDParameter = "locationID";
        public const string LocationIDProperty = "LocationID";
        public const string NameParameter = "name";
        public const string NameProperty = "Name";
        public const string PageSizeParameter = "pageSize";
        public const string PageSizeProperty = "PageSize";
        /// <summary>
        /// Flags, Sequence, ParentPrecisionParameterID, CreatedBy, CreatedOn, LastUpdatedBy and
        /// LastUpdatedOn come back in the result set but have no parameter here, so these names
        /// offer no way to search on them.
        /// </summary>
        public const string PrecisionParameterIDParameter = "precisionParameterID";
        public const string PrecisionParameterIDProperty = "PrecisionParameterID";
        public const string RecordIDParameter = "recordID";
        public const string RecordIDProperty = "RecordID";
        public const string SortByParameter = "sortBy";
        public const string SortByProperty = "SortBy";
    }
}
