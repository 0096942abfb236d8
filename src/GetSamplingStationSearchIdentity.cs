/*
 * Carries the search filters, paging values and sort key that
 * GetSamplingStationSearchSelectionFactory copies into stored-procedure parameters.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSamplingStationSearchIdentity
	{
		/// <summary>
		/// Stores each argument exactly as given, with no validation or defaults, and null
		/// arguments are passed to AddInParameter unchanged.
		/// </summary>
		public GetSamplingStationSearchIdentity(int? loadPortID, string samplingStationName, string samplingStationDescription, bool? active, int? flags, short? divisionID, int? currentPage, int? pageSize, string sortBy)
		{
			this.LoadPortID = loadPortID;
			this.SamplingStationName = samplingStationName;
			this.SamplingStationDescription = samplingStationDescription;
			this.Active = active;
			this.Flags = flags;
			this.DivisionID = divisionID;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		public int? LoadPortID { get; set; }
		public string SamplingStationName { get; set; }
		public string SamplingStationDescription { get; set; }
		public bool? Active { get; set; }
		public int? Flags { get; set; }
		/// <summary>
		/// short? so that it lines up with the Int16 divisionID parameter.
		/// </summary>
		public short? DivisionID { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
