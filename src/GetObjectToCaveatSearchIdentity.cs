/*
 * Bundles the search criteria and paging settings for GetObjectToCaveatSearch into one object.
 * This lets the repository hand a single value to the generic Find call, and lets the selection
 * factory turn each property into a stored procedure parameter. Every member is a nullable or a
 * string, copied straight from the constructor with no validation and no defaults.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetObjectToCaveatSearchIdentity
    {
        /// <summary>
        /// Arguments are assigned by position, and several share a type: six are Int32?, two are
        /// Int16? and four are String. Swapping divisionID and sequenceNo, or locationID and
        /// caveatID, at a call site still compiles and silently searches on the wrong field.
        /// </summary>
        public GetObjectToCaveatSearchIdentity(Int32? objectToCaveatID, Int16? divisionID, Int32? locationID, Int64? jobID, Int32? caveatID, String belongsTo, String recordID, String caveatText, Int32? flags, Int16? sequenceNo, Int32? currentPage, Int32? pageSize, String sortBy, Boolean? active)
        {
            this.ObjectToCaveatID = objectToCaveatID;
            this.DivisionID = divisionID;
            this.LocationID = locationID;
            this.JobID = jobID;
            this.CaveatID = caveatID;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.CaveatText = caveatText;
            this.Flags = flags;
            this.SequenceNo = sequenceNo;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.Active = active;
        }

        public Int32? ObjectToCaveatID
        {
            get;
            set;
        }

        public Int16? DivisionID
        {
            get;
            set;
        }

        public Int32? LocationID
        {
            get;
            set;
        }

        public Int64? JobID
        {
            get;
            set;
        }

        public Int32? CaveatID
        {
            get;
            set;
        }

        public String BelongsTo
        {
            get;
            set;
        }

        public String RecordID
        {
            get;
            set;
        }

        public String CaveatText
        {
            get;
            set;
        }

        public Int32? Flags
        {
            get;
            set;
        }

        public Int16? SequenceNo
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentPage, PageSize and SortBy are paging and ordering settings, not filters on
        /// ObjectToCaveat columns. They still go to the procedure like the other criteria.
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

        public String SortBy
        {
            get;
            set;
        }

        public Boolean? Active
        {
            get;
            set;
        }
    }
}
