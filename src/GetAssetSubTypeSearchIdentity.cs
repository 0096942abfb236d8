/*
 * Carries the criteria of one AssetSubType search from the repository's search method to the
 * selection factory, which copies each property into a same-named stored procedure parameter. Null
 * properties are passed through unchanged.
 */
using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAssetSubTypeSearchIdentity
	{
		/// <summary>
		/// Creates a new instance of<see cref="GetAssetSubTypeSearchIdentity" />
		/// </summary>
		/// <param name="assetSubTypeID">assetSubTypeID</param>
		/// <param name="assetSubTypeName">assetSubTypeName</param>
		/// <param name="flags">flags</param>
		/// <param name="assetTypeID">assetTypeID</param>
		/// <param name="active">active</param>
		/// <param name="currentPage">currentPage</param>
		/// <param name="pageSize">pageSize</param>
		/// <param name="sortBy">sortBy</param>
		public GetAssetSubTypeSearchIdentity(int? assetSubTypeID, 
			string assetSubTypeName, 
			int? flags,
			int? assetTypeID, 
			bool? active, 
			int? currentPage, 
			int? pageSize, 
			string sortBy)
		{
			AssetSubTypeID = assetSubTypeID;
			AssetSubTypeName = assetSubTypeName;
			// Flags is the third constructor argument, ahead of assetTypeID, unlike the repository
			// search method's own parameter order, so positional callers must reorder as the
			// repository does.
			Flags = flags;
			AssetTypeID = assetTypeID;
			Active = active;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? AssetSubTypeID {get; set;}

		public string AssetSubTypeName {get; set;}

		public int? Flags {get; set;}

		public int? AssetTypeID {get; set;}

		public bool? Active {get; set;}

		/// <summary>
		/// Paging and sort values are stored as given; no range check or default is applied here.
		/// </summary>
		public int? CurrentPage {get; set;}

		public int? PageSize {get; set;}

		public string SortBy {get; set;}
	}
}
