/*
 * Bundles the filter, paging and sort arguments of the search call into one object, because the
 * selection factory interface takes a single identity value.
 * GetSearchSettingSearchSelectionFactory turns each property into a stored procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSearchSettingSearchIdentity
    {
        /// <summary>
        /// Arguments are stored as given, with no checks; null means no value for that field. The
        /// positional order must match the repository's call.
        /// </summary>
        public GetSearchSettingSearchIdentity(long? searchSettingID, string name, string description, string searchTarget, string searchModel, string userName, int? userGroupID, int? locationID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            this.SearchSettingID = searchSettingID;
            this.Name = name;
            this.Description = description;
            this.SearchTarget = searchTarget;
            this.SearchModel = searchModel;
            this.UserName = userName;
            this.UserGroupID = userGroupID;
            this.LocationID = locationID;
            this.Active = active;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        public long? SearchSettingID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string SearchTarget { get; set; }

        public string SearchModel { get; set; }

        public string UserName { get; set; }

        public int? UserGroupID { get; set; }

        public int? LocationID { get; set; }

        public bool? Active { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }

    }
}
