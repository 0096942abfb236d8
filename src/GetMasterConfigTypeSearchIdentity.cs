/*
 * Carries the seven search inputs (an ID, name and description filters, an active flag, and paging
 * and sort settings) to GetMasterConfigTypeSearchSelectionFactory. Every value may be null; none
 * is checked or defaulted here, and each is passed on as given.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetMasterConfigTypeSearchIdentity
    {
        public GetMasterConfigTypeSearchIdentity(int? masterConfigTypeID, string name, string description, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            MasterConfigTypeID = masterConfigTypeID;
            Name = name;
            Description = description;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? MasterConfigTypeID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool? Active { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
