/*
 * Carries the search filters, paging values and sort key from the repository's search method to
 * GetFormSourceSettingSearchSelectionFactory. That factory copies each property into a stored
 * procedure parameter, and any of them may be null.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetFormSourceSettingSearchIdentity
    {
   
        public GetFormSourceSettingSearchIdentity(int? formSourceSettingID, int? formSettingTypeID, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
			FormSourceSettingID = formSourceSettingID;
			FormSettingTypeID = formSettingTypeID;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
        }

		public int? FormSourceSettingID { get; set; }
		public int? FormSettingTypeID { get; set; }
		public int? Flags { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }

    }
}
