/*
 * Carries the filters, paging values and sort key of a routing search from the repository to the
 * search selection factory, which copies each property into a stored procedure parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetWorkCenterRoutingSearchIdentity
	{
		/// <summary>
		/// Stores every argument exactly as given, with no validation or defaults, so a null filter
		/// stays null all the way to the command. Many neighbouring arguments share a type, so
		/// swapping two at a call site still compiles and silently moves a filter.
		/// </summary>
		public GetWorkCenterRoutingSearchIdentity(Nullable<int> workCenterRoutingID, Nullable<int> workCenterID, Nullable<int> workCenterTypeID, Nullable<int> flags, Nullable<int> flagsOperator, string routingName, Nullable<int> routingStep, Nullable<int> locationID, string digestCode, string analysisCode, Nullable<int> trackingProcessID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
			WorkCenterRoutingID = workCenterRoutingID;
			WorkCenterID = workCenterID;
			WorkCenterTypeID = workCenterTypeID;
			Flags = flags;
			FlagsOperator = flagsOperator;
			RoutingName = routingName;
			RoutingStep = routingStep;
			LocationID = locationID;
			DigestCode = digestCode;
			AnalysisCode = analysisCode;
			TrackingProcessID = trackingProcessID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
        }

        public Nullable<int> WorkCenterRoutingID { get; set; }

        public Nullable<int> WorkCenterID { get; set; }

        public Nullable<int> WorkCenterTypeID { get; set; }

        public Nullable<int> Flags { get; set; }

        public Nullable<int> FlagsOperator { get; set; }

        public string RoutingName { get; set; }

        public Nullable<int> RoutingStep { get; set; }

        public Nullable<int> LocationID { get; set; }

        public string DigestCode { get; set; }

        public string AnalysisCode { get; set; }

        public Nullable<int> TrackingProcessID { get; set; }

        public Nullable<int> CurrentPage { get; set; }

        public Nullable<int> PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
