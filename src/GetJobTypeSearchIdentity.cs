/*
 * Carries the nine search and paging arguments from the repository's GetJobTypeSearch to
 * GetJobTypeSearchSelectionFactory, which sends each one as a stored procedure parameter.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobTypeSearchIdentity
	{
		/// <summary>
		/// The arguments are positional and several neighbours share a type, such as the three
		/// strings and the int? paging values, so swapped arguments still compile.
		/// </summary>
		public GetJobTypeSearchIdentity(int? jobTypeFlags, int? jobTypeFlagsOperator, string jobTypeName, int? locationID, string prefix, string suffix, int? currentPage, int? pageSize, string sortBy)
		{
			LocationID = locationID;
			JobTypeFlags = jobTypeFlags;
			JobTypeFlagsOperator = jobTypeFlagsOperator;
			JobTypeName = jobTypeName;
			Prefix = prefix;
			Suffix = suffix;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? LocationID { get; set; }

		public int? JobTypeFlags { get; set; }

		public int? JobTypeFlagsOperator { get; set; }

		public string JobTypeName { get; set; }

		public string Prefix { get; set; }

		public string Suffix { get; set; }

		public int? CurrentPage { get; set; }

		public int? PageSize { get; set; }

		public string SortBy { get; set; }
	}
}
