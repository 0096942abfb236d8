/*
 * Bundles the search filters, paging values and sort text that
 * GetStorageItemTemplateSearchSelectionFactory passes to its stored procedure. The nullable
 * members and the strings may each be null.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStorageItemTemplateSearchIdentity
    {
        public GetStorageItemTemplateSearchIdentity(bool? active, int? locationID, int? storageItemTemplateID, int? storageTemplateTypeID, string storageItemTemplateName, int? currentPage, int? pageSize, string sortBy)
        {
            Active = active;
            LocationID = locationID;
            // The repository fills this from its storageTemplateID argument, because the arguments
            // are matched by position.
            StorageItemTemplateID = storageItemTemplateID;
            StorageTemplateTypeID = storageTemplateTypeID;
            // The repository fills this from its storageTemplateName argument.
            StorageItemTemplateName = storageItemTemplateName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public bool? Active { get; set; }

        public int? LocationID { get; set; }

        public int? StorageItemTemplateID { get; set; }

        public int? StorageTemplateTypeID { get; set; }

        public string StorageItemTemplateName { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }

}
