/*
 * Carries business-unit search filters, together with the paging and sort values, from
 * BusinessUnitRepository.GetBusinessUnitSearch to GetBusinessUnitSearchSelectionFactory. Unlike
 * the berth identity, it has no description filter. Unset nullable values stay null and reach the
 * procedure as is.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetBusinessUnitSearchIdentity
	{
		/// <summary>
		/// The constructor copies each argument unchanged and does not check ranges.
		/// </summary>
		public GetBusinessUnitSearchIdentity(
			Nullable <bool> active, Nullable <int> locationID, string businessUnitName, Nullable <int> currentPage, Nullable <int> pageSize,
			string sortBy)
        {
			Active = active;
			LocationID = locationID;
			BusinessUnitName = businessUnitName;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		#region Properties

		public Nullable <bool> Active { get; set; }
		public Nullable <int> LocationID { get; set; }
		public string BusinessUnitName { get; set; }
        public Nullable <int> CurrentPage { get; set; }
        public Nullable <int> PageSize { get; set; }
        public string SortBy { get; set; }

		#endregion
	}
}
