/*
 * Holds the twelve search and paging values as one object, because the selection factory takes a
 * single argument. The constructor copies each argument into the property of the same name without
 * checking it. Nullable types let any criterion be left out as null, and the selection factory
 * passes it on unchanged.
 */
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetWorkCenterSearchIdentity
	{
		public GetWorkCenterSearchIdentity (
			int? workCenterID,
			string workCenterName,
			int? workCenterTypeID,
			string routing,
			int? locationID,
			int? previousWorkCenterID,
			int? nextWorkCenterID,
			bool? active,
			int? capacity,
			int? currentPage,
			int? pageSize,
			string sortBy)
		{
			WorkCenterID = workCenterID;
			WorkCenterName = workCenterName;
			WorkCenterTypeID = workCenterTypeID;
			Routing = routing;
			LocationID = locationID;
			PreviousWorkCenterID = previousWorkCenterID;
			NextWorkCenterID = nextWorkCenterID;
			Active = active;
			Capacity = capacity;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		
		public int? WorkCenterID { get; set; }
		public string WorkCenterName { get; set; }
		public int? WorkCenterTypeID { get; set; }
		public string Routing { get; set; }
		public int? LocationID { get; set; }
		public int? PreviousWorkCenterID { get; set; }
		public int? NextWorkCenterID { get; set; }
		public bool? Active { get; set; }
		public int? Capacity { get; set; }
		/// <summary>
		/// CurrentPage, PageSize and SortBy are passed to the procedure as plain values; nothing
		/// here checks their ranges or that SortBy names a real column.
		/// </summary>
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
