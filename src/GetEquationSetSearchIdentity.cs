/*
 * Carries the search criteria, paging and sort order from
 * EquationSetRepository.GetEquationSetSearch to GetEquationSetSearchSelectionFactory, which copies
 * each property into a procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetEquationSetSearchIdentity
	{
		/// <summary>
		/// No argument is checked or defaulted; null values are stored and later sent as they are.
		/// </summary>
		public GetEquationSetSearchIdentity(bool? active, int? locationID, int? equationSetID, int? instrumentID, string equationSetName, string equationDescription, int? currentPage, int? pageSize, string sortBy)
		{
			this.Active = active;
			this.LocationID = locationID;
			this.EquationSetID = equationSetID;
			this.InstrumentID = instrumentID;
			this.EquationSetName = equationSetName;
			this.EquationDescription = equationDescription;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		public bool? Active
		{
			get; set;
		}

		public int? LocationID
		{
			get; set;
		}

		public int? EquationSetID
		{
			get; set;
		}

		public int? InstrumentID
		{
			get; set;
		}

		public string EquationSetName
		{
			get; set;
		}

		public string EquationDescription
		{
			get; set;
		}

		public int? CurrentPage
		{
			get; set;
		}

		public int? PageSize
		{
			get; set;
		}

		public string SortBy
		{
			get; set;
		}
	}
}
