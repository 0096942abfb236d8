/*
 * Bundles work order search criteria, including a created-on date range, with paging and sort
 * settings into one object. The constructor copies each of its thirteen arguments into the
 * matching public property, and callers can overwrite any of them later.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetWorkOrderSearchIdentity
    {
        /// <summary>
        /// No argument is validated. A CreatedOnFrom later than CreatedOnTo, or a null SortBy, is
        /// stored exactly as given.
        /// </summary>
        public GetWorkOrderSearchIdentity(int? locationID,
            string belongsTo,
            string recordID,
            int? statusID,
            bool? isScheduled,
            string description,
            int? flags,
            bool? active,
            DateTime? createdOnFrom,
            DateTime? createdOnTo,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            this.LocationID = locationID;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.StatusID = statusID;
            this.IsScheduled = isScheduled;
            this.Description = description;
            this.Flags = flags;
            this.Active = active;
            this.CreatedOnFrom = createdOnFrom;
            this.CreatedOnTo = createdOnTo;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? LocationID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public int? StatusID { get; set; }
        public bool? IsScheduled { get; set; }
        public string Description { get; set; }
        public int? Flags { get; set; }
        public bool? Active { get; set; }
        /// <summary>
        /// CreatedOnFrom and CreatedOnTo are separate nullable values, so either bound can be null
        /// independently of the other.
        /// </summary>
        public DateTime? CreatedOnFrom { get; set; }
        public DateTime? CreatedOnTo { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
