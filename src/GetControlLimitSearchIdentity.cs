/*
 * Carries the ControlLimit search criteria, together with paging and sort options, as one object,
 * because the selection factory accepts a single key. The constructor copies each argument to the
 * property of the same name without checking it, so a null argument stays null.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetControlLimitSearchIdentity
    {
        public GetControlLimitSearchIdentity(System.Int64? controlLimitID, System.Int64? controlLimitSetID, System.String name, System.Int32? limitTypeID, System.Decimal? value, System.Boolean? active, System.Int32? flags, Int32? currentPage, Int32? pageSize, string sortBy)
        {
            ControlLimitID = controlLimitID;
            ControlLimitSetID = controlLimitSetID;
            Name = name;
            LimitTypeID = limitTypeID;
            Value = value;
            Active = active;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;

        }


        public System.Int64? ControlLimitID
        {
            get;
            set;
        }
        public System.Int64? ControlLimitSetID
        {
            get;
            set;
        }
        public System.String Name
        {
            get;
            set;
        }
        public System.Int32? LimitTypeID
        {
            get;
            set;
        }
        public System.Decimal? Value
        {
            get;
            set;
        }
        public System.Boolean? Active
        {
            get;
            set;
        }
        public System.Int32? Flags
        {
            get;
            set;
        }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are not ControlLimit columns; they are passed to the
        /// procedure alongside the filters.
        /// </summary>
        public Int32? CurrentPage
        {
            get;
            set;
        }
        public Int32? PageSize
        {
            get;
            set;
        }
        public string SortBy
        {
            get;
            set;
        }



    }
}
