/*
 * Carries the detail search's filters, paging settings and sort setting as one object, because the
 * selection factory interface accepts a single argument. Every filter is nullable. The selection
 * factory copies each value straight into a stored-procedure parameter, so a null here is passed
 * on unchanged and is not replaced with a default.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetWorkCenterJobTrackingDetailSearchIdentity
    {
        /// <summary>
        /// The arguments are stored in constructor order. The two Int64 IDs are adjacent and share
        /// a type, so the repository must pass them in exactly this order.
        /// </summary>
        public GetWorkCenterJobTrackingDetailSearchIdentity(Nullable<Int64> workCenterJobTrackingDetailID, Nullable<Int64> workCenterJobTrackingID, Nullable<Int32> statusID, Nullable<Boolean> isValid, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            WorkCenterJobTrackingDetailID = workCenterJobTrackingDetailID;
            WorkCenterJobTrackingID = workCenterJobTrackingID;
            StatusID = statusID;
            IsValid = isValid;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public Nullable<Int64> WorkCenterJobTrackingDetailID
        {
            get;
            set;
        }

        public Nullable<Int64> WorkCenterJobTrackingID
        {
            get;
            set;
        }

        public Nullable<Int32> StatusID
        {
            get;
            set;
        }

        public Nullable<Boolean> IsValid
        {
            get;
            set;
        }

        public Nullable<Int32> CurrentPage
        {
            get;
            set;
        }

        public Nullable<Int32> PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// SortBy is passed to the procedure as given. The values it accepts are whatever the
        /// search procedure interprets.
        /// </summary>
        public String SortBy
        {
            get;
            set;
        }
    }
}
