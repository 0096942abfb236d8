/*
 * Holds the filter, paging and sort values that GetPerformaSampleSearchSelectionFactory copies one
 * to one into the GetPerformaSampleSearch stored procedure call. SampleName is sent there under
 * the name performaSampleName.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPerformaSampleSearchIdentity
    {
        public bool? Active
        {
            get;
            set;
        }

        public int? LocationID
        {
            get;
            set;
        }

        public string SampleName
        {
            get;
            set;
        }

        public int? PerformaID
        {
            get;
            set;
        }

        public int? CurrentPage
        {
            get;
            set;
        }

        public int? PageSize
        {
            get;
            set;
        }

        public string SortBy
        {
            get;
            set;
        }

        /// <summary>
        /// locationID and performaID share a type, so passing them in the wrong positions still
        /// compiles; all values are stored unchanged, nulls included.
        /// </summary>
        public GetPerformaSampleSearchIdentity(bool? active, int? locationID, string sampleName, int? performaID, int? currentPage, int? pageSize, string sortBy)
        {
            this.Active = active;
            this.LocationID = locationID;
            this.SampleName = sampleName;
            this.PerformaID = performaID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
    }
}
