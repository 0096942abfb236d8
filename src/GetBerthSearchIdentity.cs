/*
 * Carries the berth search filters, together with the paging and sort values, from caller to
 * GetBerthSearchSelectionFactory. That factory binds each property to one procedure parameter.
 * Nullable properties stay null when a filter is not given, and the factory passes them on as is.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetBerthSearchIdentity
    {
        /// <summary>
        /// The constructor only copies its arguments into the settable properties in order and does
        /// no validation. A negative page or size is therefore accepted.
        /// </summary>
        public GetBerthSearchIdentity(
            Nullable<bool> active, Nullable<int> loadPortID, string berthName, string berthDescription, Nullable<int> currentPage, Nullable<int> pageSize,
             string sortBy)
        {
            Active = active;
            LoadPortID = loadPortID;
            BerthName = berthName;
            BerthDescription = berthDescription;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #region Properties

        public Nullable<bool> Active { get; set; }
        public Nullable<int> LoadPortID { get; set; }
        public string BerthName { get; set; }
        public string BerthDescription { get; set; }
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }

        #endregion
    }
}
