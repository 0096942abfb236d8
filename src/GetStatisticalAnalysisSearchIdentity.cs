using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds the search criteria, paging and sort order. Every field is nullable, and a null is
    /// sent to the procedure as is, so the procedure decides what a null criterion means.
    /// </summary>
    internal class GetStatisticalAnalysisSearchIdentity
    {
		#region Public Constructor(s)

		/// <summary>
		/// Constructor to create an identity.
		/// </summary>
		/// <param name="statisticalAnalysisID"></param>
		/// <param name="chartSetID"></param>
		/// <param name="chartDataID"></param>
		/// <param name="description"></param>
		/// <param name="statusID"></param>
		/// <param name="locationID"></param>
		/// <param name="divisionID"></param>
		/// <param name="active"></param>
		/// <param name="flags"></param>
		/// <param name="currentPage"></param>
		/// <param name="pageSize"></param>
		/// <param name="sortBy"></param>
		public GetStatisticalAnalysisSearchIdentity(long? statisticalAnalysisID, long? chartSetID, long? chartDataID, string description, int? statusID, int? locationID, short? divisionID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			// The constructor copies each argument with no checks; null, empty or out-of-range
			// values are all kept as given.
			StatisticalAnalysisID = statisticalAnalysisID;
			ChartSetID = chartSetID;
			ChartDataID = chartDataID;
			Description = description;
			StatusID = statusID;
			LocationID = locationID;
			DivisionID = divisionID;
			Active = active;
			Flags = flags;
			// CurrentPage and PageSize may both be null.
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets | sets the StatisticalAnalysisID.
		/// </summary>
		/// <value>
		/// StatisticalAnalysisID.
		/// </value>
		public long? StatisticalAnalysisID { get; set; }

		/// <summary>
		/// Gets | sets the ChartSetID.
		/// </summary>
		/// <value>
		/// ChartSetID.
		/// </value>
		public long? ChartSetID { get; set; }

		/// <summary>
		/// Gets | sets the ChartDataID.
		/// </summary>
		/// <value>
		/// ChartDataID.
		/// </value>
		public long? ChartDataID { get; set; }

		/// <summary>
		/// Gets | sets the Description.
		/// </summary>
		/// <value>
		/// Description.
		/// </value>
		public string Description { get; set; }

		/// <summary>
		/// Gets | sets the StatusID.
		/// </summary>
		/// <value>
		/// StatusID.
		/// </value>
		public int? StatusID { get; set; }

		/// <summary>
		/// Gets | sets the LocationID.
		/// </summary>
		/// <value>
		/// LocationID.
		/// </value>
		public int? LocationID { get; set; }

		/// <summary>
		/// Gets | sets the DivisionID.
		/// </summary>
		/// <value>
		/// DivisionID.
		/// </value>
		public short? DivisionID { get; set; }

		/// <summary>
		/// Gets | sets the Active.
		/// </summary>
		/// <value>
		/// Active.
		/// </value>
		public bool? Active { get; set; }

		/// <summary>
		/// Gets | sets the Flags.
		/// </summary>
		/// <value>
		/// Flags.
		/// </value>
		public int? Flags { get; set; }

		/// <summary>
		/// Gets | sets the CurrentPage.
		/// </summary>
		/// <value>
		/// CurrentPage.
		/// </value>
		public int? CurrentPage { get; set; }

		/// <summary>
		/// Gets | sets the PageSize.
		/// </summary>
		/// <value>
		/// PageSize.
		/// </value>
		public int? PageSize { get; set; }

		/// <summary>
		/// Gets | sets the SortBy.
		/// </summary>
		/// <value>
		/// SortBy.
		/// </value>
		public string SortBy { get; set; }
		#endregion
	}
}
