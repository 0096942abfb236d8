/*
 * Holds the fleet asset search criteria as nullable values, copied unchanged from the constructor
 * into properties that GetFleetAssetSearchSelectionFactory turns into procedure parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	class GetFleetAssetSearchIdentity
	{
		public GetFleetAssetSearchIdentity(int? fleetAssetID, int? fleetID, int? assetID, bool? active, string managementCompany, int? currentPage, int? pageSize, string sortBy)
		{
			FleetAssetID = fleetAssetID;
			FleetID = fleetID;
			AssetID = assetID;
			Active = active;
			ManagementCompany = managementCompany;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		
		public int? FleetAssetID { get; set; }

		
		public int? FleetID { get; set; }

		
		public int? AssetID { get; set; }

		
		public bool? Active { get; set; }

		
		public string ManagementCompany { get; set; }

		
		/// <summary>
		/// CurrentPage and PageSize are not checked; zero, negative or null values reach the
		/// procedure as given.
		/// </summary>
		public int? CurrentPage { get; set; }

		
		public int? PageSize { get; set; }

		
		public string SortBy { get; set; }
	}
}
