/*
 * Bundles the rollover search criteria from RolloverRepository.GetRolloverSearch into one object,
 * because the selection factory takes a single search argument. The constructor copies every value
 * unchanged and checks none of them.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetRolloverSearchIdentity
    {
        public GetRolloverSearchIdentity(Nullable<int> locationID, Nullable<int> rollerID, Nullable<int> unitID, Nullable<int> newUnitID, Nullable<bool> active, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            LocationID = locationID;
            RollerID = rollerID;
            UnitID = unitID;
            NewUnitID = newUnitID;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        /// <summary>
        /// Every filter is nullable, so a caller can leave any of them unset.
        /// </summary>
        public Nullable<int> LocationID { get; set; }
        public Nullable<int> RollerID { get; set; }
        public Nullable<int> UnitID { get; set; }
        public Nullable<int> NewUnitID { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
