/*
 * Carries the spec comment search criteria, together with paging and sort inputs, from the caller
 * to GetSpecCommentSearchSelectionFactory, which sends each property as a stored procedure
 * parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetSpecCommentSearchIdentity
    /// </summary>
	internal class GetSpecCommentSearchIdentity
	{
        /// <summary>
        /// GetSpecCommentSearchIdentity
        /// </summary>
        /// <param name="specCommentID"></param>
        /// <param name="specCommentCode"></param>
        /// <param name="specCommentText"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortBy"></param>
		public GetSpecCommentSearchIdentity(int? specCommentID, string specCommentCode, string specCommentText, int? currentPage, int? pageSize, string sortBy)
		{
			// Values are stored as given with no checks; nullable ints and strings let any
			// criterion be left as null, and every property stays settable after construction.
			SpecCommentID = specCommentID;
			SpecCommentCode = specCommentCode;
			SpecCommentText = specCommentText;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? SpecCommentID
		{
			get;
			set;
		}

		public string SpecCommentCode
		{
			get;
			set;
		}

		public string SpecCommentText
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
	}
}
