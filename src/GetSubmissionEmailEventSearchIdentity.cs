/*
 * Carries search criteria and paging settings to the search selection factory, which copies each
 * property into a stored procedure parameter. Every member is nullable or a string, so any of them
 * can be left null. The constructor assigns its arguments in declaration order without checking
 * them, and the properties stay settable afterwards.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;


namespace BraveNor.LIMS.DAL.DataAccess {

	internal class GetSubmissionEmailEventSearchIdentity {

    public GetSubmissionEmailEventSearchIdentity(Int32? submissionEmailEventID, String eventName, String eventNameDetail, Boolean? outcome, Int32? submissionEmailEventAttachmentID, Int32? currentPage, Int32? pageSize, String sortBy) {
			this.SubmissionEmailEventID = submissionEmailEventID;
			this.EventName = eventName;
			this.EventNameDetail = eventNameDetail;
			this.Outcome = outcome;
			this.SubmissionEmailEventAttachmentID = submissionEmailEventAttachmentID;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

    public Int32? SubmissionEmailEventID { get; set; }
    public String EventName { get; set; }
    public String EventNameDetail { get; set; }
    public Boolean? Outcome { get; set; }
    public Int32? SubmissionEmailEventAttachmentID { get; set; }
    public Int32? CurrentPage { get; set; }
    public Int32? PageSize { get; set; }
    public String SortBy { get; set; }
    
	}

}
