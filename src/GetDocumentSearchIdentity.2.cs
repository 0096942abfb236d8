/*
 * Carries seven document search criteria to GetDocumentSearchSelectionFactory, which turns each
 * property into one procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDocumentSearchIdentity {
        /// <summary>
        /// Assigns every argument unchanged. Any of them may be null, and no range or paging check
        /// is made here.
        /// </summary>
        public GetDocumentSearchIdentity(int? documentID, int? locationID, string belongsTo, int? documentTypeID, int? currentPage, int? pageSize, string sortBy)
        {
            this.DocumentID = documentID;
            this.LocationID = locationID;
            this.BelongsTo = belongsTo;
            this.DocumentTypeID = documentTypeID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? DocumentID { get; set; }

        public int? LocationID { get; set; }

        public string BelongsTo { get; set; }

        public int? DocumentTypeID { get; set; }

        /// <summary>
        /// CurrentPage, PageSize and SortBy are forwarded as they are; the procedure decides how
        /// they page and order the result.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
