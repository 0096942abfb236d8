namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class holds all the unique identifying fields for a Search on Domain Enitity named "PrepAdmin".
	/// </summary>
	internal class GetPrepAdminSearchIdentity
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public GetPrepAdminSearchIdentity(
			int? locationID,
			string PrepAdminKey,
			int? currentPage,
			int? pageSize,
			string sortBy,
			string multipleLocationIds)
		{
			// Every field is optional; null values are still sent to the stored procedure as
			// parameters.
			this.LocationID = locationID;
			this.PrepAdminKey = PrepAdminKey;
			this.CurrentPage = currentPage;
			// CurrentPage and PageSize are passed through unchecked, so zero or negative values
			// reach the stored procedure as given.
			this.PageSize = pageSize;
			this.SortBy = sortBy;
			// MultipleLocationIds is kept as one string and sent to the database as a single
			// parameter.
			this.MultipleLocationIds = multipleLocationIds;
		}

		/// <summary>
		/// Gets or sets the LocationID.
		/// </summary>
		/// <value>LocationID.</value>
		public int? LocationID { get; set; }

		/// <summary>
		/// Gets or sets the PrepAdminKey.
		/// </summary>
		/// <value>PrepAdminKey.</value>
		public string PrepAdminKey { get; set; }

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
		/// <summary>
		/// Gets or sets the multipleLocationIds.
		/// </summary>
		/// <value>multipleLocationIds.</value>
		public string MultipleLocationIds { get; set; }
	}
} // namespace
