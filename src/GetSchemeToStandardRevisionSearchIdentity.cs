/*
 * Carries the criteria for a scheme-to-standard-revision search as one object. This lets them be
 * passed as the single argument the search selection factory takes, where each is bound to a
 * stored procedure parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSchemeToStandardRevisionSearchIdentity
	{
		#region Constructors

		/// <summary>
		/// A constructor for the GetSchemeToStandardRevisionSearchIdentity.
		/// </summary>
		/// <param name="schemeToStandardRevisionID"></param>
		/// <param name="schemeID"></param>
		/// <param name="digestCode"></param>
		/// <param name="standardRevisionNo"></param>
		/// <param name="status"></param>
		/// <param name="currentPage"></param>
		/// <param name="pageSize"></param>
		/// <param name="sortBy"></param>
		public GetSchemeToStandardRevisionSearchIdentity(Int32? schemeToStandardRevisionID, Int32? schemeID, String digestCode, String standardRevisionNo, String status,  Int32? currentPage, Int32? pageSize, String sortBy)
		{
			// Values are stored unchanged. Null criteria stay null and are passed to the procedure
			// as given. There are no defaults for paging or sorting, and no range checks on
			// currentPage or pageSize.
			SchemeToStandardRevisionID = schemeToStandardRevisionID;
			SchemeID = schemeID;
			DigestCode = digestCode;
			StandardRevisionNo = standardRevisionNo;
			Status = status;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		#endregion

		public Int32? SchemeToStandardRevisionID { get; set; }
		public Int32? SchemeID { get; set; }
		public String DigestCode { get; set; }
		public String StandardRevisionNo { get; set; }
		public String Status { get; set; }
		public Int32? CurrentPage { get; set; }
		public Int32? PageSize { get; set; }
		public String SortBy { get; set; }
	}
}
