/*
 * Bundles the ten search arguments of GetUserGroupSearch into one object. The repository builds
 * this object, and GetUserGroupSearchSelectionFactory turns it into stored procedure parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;

	internal class GetUserGroupSearchIdentity
	{
		/// <summary>
		/// Copies every argument exactly as given, including nulls, without checking the paging or
		/// sort values.
		/// </summary>
		public GetUserGroupSearchIdentity(int? locationID, string groupName, string groupDescription, bool? active, int? flags, DateTime? lastUpdatedOn, DateTime? createdOn, int? currentPage, int? pageSize, string sortBy)
		{
			LocationID=locationID;
			GroupName=groupName;
			GroupDescription=groupDescription;
			Active=active;
			Flags=flags;
			LastUpdatedOn=lastUpdatedOn;
			CreatedOn=createdOn;
			CurrentPage=currentPage;
			PageSize=pageSize;
			SortBy=sortBy;
		}

		public int? LocationID { get; set; }
		public string GroupName { get; set; }
		public string GroupDescription { get; set; }
		public bool? Active { get; set; }
		public int? Flags { get; set; }
		public DateTime? LastUpdatedOn { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
