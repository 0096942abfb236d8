/*
 * Bundles the FormType search filter, page and sort arguments into one object for
 * GetFormTypeSearchSelectionFactory, which turns each property into a GetFormTypeSearch parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{

    // This class uniquely identifies an entity or set of entities with in the  
    // problem space.
    internal class GetFormTypeSearchIdentity
    {

        /// <summary>
        /// Stores the arguments unchanged; nulls are kept and passed on as null parameter values.
        /// </summary>
        public GetFormTypeSearchIdentity(int? formTypeID, string formTypeName, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            FormTypeID = formTypeID;
            FormTypeName = formTypeName;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? FormTypeID { get; set; }

        public string FormTypeName { get; set; }

        public int? Flags { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
