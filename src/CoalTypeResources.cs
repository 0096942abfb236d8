/*
 * Holds the literal names coal type data access needs: four stored procedure names, a camel-case
 * parameter name for each column plus paging and sorting inputs, and the Pascal-case property name
 * each parameter corresponds to. Because every member is a const string, its value is copied into
 * referencing code at compile time, so a change here only takes effect once that code is rebuilt.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stored procedure, parameter and property names used by CoalTypeRepository.
    /// </summary>
    internal static class CoalTypeResources
    {
        /// <summary>
        /// Stored procedure names; a rename on the database side has to be matched here exactly.
        /// </summary>
        public const string GetAllFromCoalType = "GetAllFromCoalType";
        public const string GetCoalTypeByCoalTypeID = "GetCoalTypeByCoalTypeID";
        public const string GetCoalTypeSearch = "GetCoalTypeSearch";
        public const string UpdateCoalType = "UpdateCoalType";
        /// <summary>
        /// Parameter names start lower-case and property names upper-case; each ParameterX pairs
        /// with PropertyX, for example coalTypeName with CoalTypeName.
        /// </summary>
        public const string ParameterCoalTypeID = "coalTypeID";
        public const string ParameterLocationID = "locationID";
        public const string ParameterCoalTypeName = "coalTypeName";
        public const string ParameterCoalTypeDescription = "coalTypeDescription";
        public const string ParameterActive = "active";
        public const string ParameterFlags = "flags";
        public const string ParameterCreatedOn = "createdOn";
        public const string ParameterCreatedBy = "createdBy";
        public const string ParameterLastUpdatedOn = "lastUpdatedOn";
        public const string ParameterLastUpdatedBy = "lastUpdatedBy";
        public const string ParameterCurrentPage = "currentPage";
        public const string ParameterPageSize = "pageSize";
        public const string ParameterSortBy = "sortBy";
        public const string PropertyCoalTypeID = "CoalTypeID";
        public const string PropertyLocationID = "LocationID";
        public const string PropertyCoalTypeName = "CoalTypeName";
        public const string PropertyCoalTypeDescription = "CoalTypeDescription";
        public const string PropertyActive = "Active";
        public const string PropertyFlags = "Flags";
        public const string PropertyCreatedOn = "CreatedOn";
        public const string PropertyCreatedBy = "CreatedBy";
        public const string PropertyLastUpdatedOn = "LastUpdatedOn";
        public const string PropertyLastUpdatedBy = "LastUpdatedBy";
        public const string PropertyCurrentPage = "CurrentPage";
        public const string PropertyPageSize = "PageSize";
        public const string PropertySortBy = "SortBy";
        /// <summary>
        /// RCount is the only property name here with no matching parameter constant.
        /// </summary>
        public const string PropertyRCount = "RCount";
    }
}
