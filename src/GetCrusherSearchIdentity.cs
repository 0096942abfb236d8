namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class holds all the unique identifying fields for a GetCrusherSearch.
	/// </summary>
	internal class GetCrusherSearchIdentity
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public GetCrusherSearchIdentity(
			bool? active,
			int? locationID,
			string crusherName,
			string crusherDescription,
			int? currentPage,
			int? pageSize,
			string sortBy)
		{
			// Every criterion is optional; nulls are passed through to the stored procedure
			// unchanged.
			this.Active = active;
			this.LocationID = locationID;
			this.CrusherName = crusherName;
			this.CrusherDescription = crusherDescription;
			// CurrentPage and PageSize are stored as given, with no range or zero check.
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		/// <summary>
		/// Gets or sets the Active.
		/// </summary>
		/// <value>Active.</value>
		public bool? Active { get; set; }

		/// <summary>
		/// Gets or sets the LocationID.
		/// </summary>
		/// <value>LocationID.</value>
		public int? LocationID { get; set; }

		/// <summary>
		/// Gets or sets the CrusherName.
		/// </summary>
		/// <value>CrusherName.</value>
		public string CrusherName { get; set; }

		/// <summary>
		/// Gets or sets the CrusherDescription.
		/// </summary>
		/// <value>CrusherDescription.</value>
		public string CrusherDescription { get; set; }

		/// <summary>
		/// Gets or sets the CurrentPage.
		/// </summary>
		/// <value>CurrentPage.</value>
		public int? CurrentPage { get; set; }
		/// <summary>
		/// Gets or sets the PageSize.
		/// </summary>
		/// <value>PageSize.</value>
		public int? PageSize { get; set; }
		/// <summary>
		/// Gets or sets the SortBy.
		/// </summary>
		/// <value>SortBy.</value>
		public string SortBy { get; set; }
	}
} // namespace
