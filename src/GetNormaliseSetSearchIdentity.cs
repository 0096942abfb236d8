/*
 * Holds the filter, paging and sort values for a NormaliseSet search. Every value may be null, and
 * GetNormaliseSetSearchSelectionFactory passes all eight unchanged as stored procedure parameters.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetNormaliseSetSearchIdentity
	{
		#region Properties
		public bool? Active { get; set; }
		public int? Flags { get; set; }
		public int? FlagsOperator { get; set; }
		public int? LocationID { get; set; }
		public string NormaliseSetName { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }


		#endregion// Properties

		#region Constructors
		/// <summary>
		/// The parameter order differs from the property order: locationID comes second, before
		/// flags and flagsOperator, so positional callers must follow this signature and not the
		/// property list.
		/// </summary>
		public GetNormaliseSetSearchIdentity(bool? active, int? locationID, int? flags, int? flagsOperator, string normaliseSetName, int? currentPage, int? pageSize, string sortBy)
		{
			this.Active = active;
			this.LocationID = locationID;
			this.Flags = flags;
			this.FlagsOperator = flagsOperator;
			this.NormaliseSetName = normaliseSetName;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		#endregion// Constructors
	}

}
