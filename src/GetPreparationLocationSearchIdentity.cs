namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides an identity accessor for entity.
	/// </summary>
	internal class GetPreparationLocationSearchIdentity
	{
		/// <summary>
		/// Holds the search arguments in the order the repository passes them. Any of them may be
		/// null, and a null is sent on to the stored procedure as a database null.
		/// </summary>
		public GetPreparationLocationSearchIdentity(
		bool? active,
		int? locationID,
		string preparationLocationName,
		int? currentPage,
		int? pageSize,
		string sortBy) 
		{
			Active = active;
			LocationID = locationID;
			PreparationLocationName = preparationLocationName;
			// CurrentPage, PageSize and SortBy are passed straight through. This class applies no
			// range or default, so paging rules live in the stored procedure.
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		/// <summary>
		/// Gets or sets the Active property.
		/// </summary>
		public bool? Active { get; set; }

		/// <summary>
		/// Gets or sets the LocationID property.
		/// </summary>
		public int? LocationID { get; set; }

		/// <summary>
		/// Gets or sets the PreparationLocationName property.
		/// </summary>
		public string PreparationLocationName { get; set; }

		/// <summary>
		/// Gets or sets the CurrentPage property.
		/// </summary>
		public int? CurrentPage { get; set; }

		/// <summary>
		/// Gets or sets the PageSize property.
		/// </summary>
		public int? PageSize { get; set; }

		/// <summary>
		/// Gets or sets the SortBy property.
		/// </summary>
		public string SortBy { get; set; }
	}
}
