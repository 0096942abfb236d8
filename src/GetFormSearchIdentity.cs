/*
 * Carries the filter, paging and sort arguments of a Form search as one object, because the
 * selection factory takes a single identity argument. GetFormSearchSelectionFactory copies each
 * property into the matching GetFormSearch parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{

    // This class uniquely identifies an entity or set of entities with in the  
    // problem space.
    internal class GetFormSearchIdentity
    {

        /// <summary>
        /// No defaults or checks are applied. A null argument stays null and is sent to the
        /// procedure that way, and the public setters allow changes before the command is built.
        /// </summary>
        public GetFormSearchIdentity(int? formID, string formName, string desc, int? formTypeID, int? formSubTypeID, int? version, int? statusID, string extractor, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            FormID = formID;
            FormName = formName;
            Desc = desc;
            FormTypeID = formTypeID;
            FormSubTypeID = formSubTypeID;
            Version = version;
            StatusID = statusID;
            Extractor = extractor;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? FormID { get; set; }

        public string FormName { get; set; }

        public string Desc { get; set; }

        public int? FormTypeID { get; set; }

        public int? FormSubTypeID { get; set; }

        public int? Version { get; set; }

        public int? StatusID { get; set; }

        public string Extractor { get; set; }

        public int? Flags { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
