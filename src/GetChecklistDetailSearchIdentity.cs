/*
 * Holds the criteria of a ChecklistDetail search: six filter values plus page number, page size
 * and sort order. The constructor copies its nine arguments into matching settable properties. The
 * search selection factory then turns each property into a stored-procedure parameter.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetChecklistDetailSearchIdentity
    {
        /// <summary>
        /// No argument is validated or defaulted, and nulls are stored as given.
        /// </summary>
        public GetChecklistDetailSearchIdentity(string belongsTo, string recordID, int? questionID, string answer, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.QuestionID = questionID;
            this.Answer = answer;
            this.Active = active;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public int? QuestionID { get; set; }
        public string Answer { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
