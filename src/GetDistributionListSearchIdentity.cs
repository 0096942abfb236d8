using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is used to DistributionList search values.
    /// </summary>
    internal class GetDistributionListSearchIdentity
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetDistributionListSearchIdentity"/> class.
		/// </summary>
		/// <param name="distributionListID">The distributionListID.</param>
		/// <param name="emailDistributionGroupName">The emailDistributionGroupName.</param>
		/// <param name="divisionID">The divisionID.</param>
		/// <param name="locationID">The locationID.</param>
		/// <param name="active">The active.</param>
		/// <param name="flags">The flags.</param>
		/// <param name="currentPage">Current Page No</param>
		/// <param name="pageSize">Page Size</param>
		/// <param name="sortBy">Sort By column</param>
        public GetDistributionListSearchIdentity(Nullable<int> distributionListID, string emailDistributionGroupName, Nullable<short> divisionID, Nullable<int> locationID, Nullable<bool> active, Nullable<int> flags, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
			// The values are stored without checks; range checks on paging and on sortBy are left
			// to the procedure.
			DistributionListID = distributionListID;
			EmailDistributionGroupName = emailDistributionGroupName;
			DivisionID = divisionID;
			LocationID = locationID;
			Active = active;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets the distributionListID.
        /// </summary>
        /// <value>The distributionListID.</value>
        public Nullable<int> DistributionListID { get; set; }

        /// <summary>
        /// Gets or sets the emailDistributionGroupName.
        /// </summary>
        /// <value>The emailDistributionGroupName.</value>
        public string EmailDistributionGroupName { get; set; }

        /// <summary>
        /// Gets or sets the divisionID.
        /// </summary>
        /// <value>The divisionID.</value>
        public Nullable<short> DivisionID { get; set; }

        /// <summary>
        /// Gets or sets the locationID.
        /// </summary>
        /// <value>The locationID.</value>
        public Nullable<int> LocationID { get; set; }

        /// <summary>
        /// Gets or sets the active.
        /// </summary>
        /// <value>The active.</value>
        public Nullable<bool> Active { get; set; }

        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value>The flags.</value>
        public Nullable<int> Flags { get; set; }

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>The current page.</value>
        public Nullable<int> CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>The size of the page.</value>
        public Nullable<int> PageSize { get; set; }

        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        /// <value>The sort by.</value>
        public string SortBy { get; set; }

    }
}
