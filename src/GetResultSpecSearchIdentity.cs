/*
 * Carries the criteria and paging settings for one result-spec search as nullable values and
 * strings, so a caller can leave any of them unset. GetResultSpecSearchSelectionFactory reads each
 * property into a stored-procedure parameter of the same name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetResultSpecSearchIdentity
    {
        /// <summary>
        /// The arguments are positional and several share a type, so swapping two of them, such as
        /// specID and specElementLimitID, still compiles and silently searches on the wrong field.
        /// </summary>
        public GetResultSpecSearchIdentity(long? resultSpecID, long? resultID, int? specID, string specVersionNo, string specName, int? specElementLimitID, int? subGroupID, int? currentPage, int? pageSize, string sortBy)
        {
            ResultSpecID = resultSpecID;
            ResultID = resultID;
            SpecID = specID;
            SpecVersionNo = specVersionNo;
            SpecName = specName;
            SpecElementLimitID = specElementLimitID;
            SubGroupID = subGroupID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public long? ResultSpecID
        {
            get;
            set;
        }

        public long? ResultID
        {
            get;
            set;
        }

        public int? SpecID
        {
            get;
            set;
        }

        public string SpecVersionNo
        {
            get;
            set;
        }

        public string SpecName
        {
            get;
            set;
        }

        public int? SpecElementLimitID
        {
            get;
            set;
        }

        public int? SubGroupID
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentPage and PageSize are not checked here, so zero, negative or null values reach
        /// the command unchanged.
        /// </summary>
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
    }
}
