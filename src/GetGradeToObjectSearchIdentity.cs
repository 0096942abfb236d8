/*
 * Carries the fourteen search arguments from GradeToObjectRepository.GetGradeToObjectSearch to
 * GetGradeToObjectSearchSelectionFactory, which copies each property into a stored-procedure
 * parameter of the same name.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetGradeToObjectSearchIdentity
    {
        /// <summary>
        /// Arguments are taken by position, and the repository passes them in exactly this order.
        /// Six of them are strings, so reordering them here without changing the caller still
        /// compiles but silently swaps values.
        /// </summary>
        public GetGradeToObjectSearchIdentity(
            long? gradeToObjectID,
            int? gradeID,
            string gradeToObjectName,
            string belongsTo,
            long? recordID,
            string value1,
            int? flags,
            DateTime? createdOn,
            string createdBy,
            DateTime? lastUpdatedOn,
            string lastUpdatedBy,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            GradeToObjectID = gradeToObjectID;
            GradeID = gradeID;
            GradeToObjectName = gradeToObjectName;
            BelongsTo = belongsTo;
            RecordID = recordID;
            Value1 = value1;
            Flags = flags;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            LastUpdatedOn = lastUpdatedOn;
            LastUpdatedBy = lastUpdatedBy;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        
        public long? GradeToObjectID { get; set; }

        public int? GradeID { get; set; }

        public string GradeToObjectName { get; set; }

        public string BelongsTo { get; set; }

        public long? RecordID { get; set; }

        public string Value1 { get; set; }

        public int? Flags { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? LastUpdatedOn { get; set; }

        public string LastUpdatedBy { get; set; }

        /// <summary>
        /// CurrentPage, PageSize and SortBy have no GradeToObject counterpart. They go only into
        /// the search command's parameters.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
        
    }
}
