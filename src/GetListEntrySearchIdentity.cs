using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides a domain object identity...
	/// </summary>
	internal class GetListEntrySearchIdentity
	{

		/// <summary>
		/// Initializes an instance of the GetListEntrySearchIdentity class.
		/// </summary>
		public GetListEntrySearchIdentity(Nullable<int> listEntryID, Nullable<int> listTypeID, Nullable<int> locationID, string displayValue, string storeValue,
			Nullable<int> parentID, Nullable<short> divisionID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
		{
			// Each filter and paging value is stored as given; null means no value is sent for
			// that criterion.
			ListEntryID = listEntryID;
			ListTypeID = listTypeID;
			LocationID = locationID;
			DisplayValue = displayValue;
			StoreValue = storeValue;
			ParentID = parentID;
			DivisionID = divisionID;
			// CurrentPage, PageSize and SortBy are passed through unchecked, so their ranges and
			// meaning are left to the GetListEntrySearch procedure.
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		/// <summary>
		/// Gets or sets attribute...
		/// </summary>
		public Nullable<int> ListEntryID { get; set; }

		/// <summary>
		/// Gets or sets attribute...
		/// </summary>
		public Nullable<int> ListTypeID { get; set; }

		/// <summary>
		/// Gets or sets attribute...
		/// </summary>
		public Nullable<int> LocationID { get; set; }

		/// <summary>
		/// Gets or sets attribute...
		/// </summary>
		public string DisplayValue { get; set; }

		/// <summary>
		/// Gets or sets attribute...
		/// </summary>
		public string StoreValue { get; set; }

		/// <summary>
		/// Gets or sets attribute...
		/// </summary>
		public Nullable<int> ParentID { get; set; }

		/// <summary>
		/// Gets or sets attribute...
		/// </summary>
		public Nullable<short> DivisionID { get; set; }

		/// <summary>
		/// Gets or sets attribute...
		/// </summary>
		public Nullable<int> CurrentPage { get; set; }

		/// <summary>
		/// Gets or sets attribute...
		/// </summary>
		public Nullable<int> PageSize { get; set; }

		/// <summary>
		/// Gets or sets attribute...
		/// </summary>
		public string SortBy { get; set; }

	}
}
