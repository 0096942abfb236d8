/*
 * Holds the optional filters, the page position and size, and the sort text for a JobWorkflowStage
 * search as settable properties. The constructor copies its eight arguments one to one; nulls are
 * stored as given, with no defaults or checks.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{   
	using System;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	
    /// <summary>
    /// NOTE: This class does not need to be MODIFIED.
    /// </summary>
	internal class GetJobWorkflowStageSearchIdentity
	{
		/// <summary>
		/// Parameter order matters for positional callers: the five filters come before
		/// currentPage, pageSize and sortBy.
		/// </summary>
		public GetJobWorkflowStageSearchIdentity(Nullable<Int32> jobWorkflowStageID, Nullable<Int32> workflowStageID, Nullable<Int32> workflowID, Nullable<Int32> locationID, Nullable<Int32> stage, Nullable<Int32> currentPage, Nullable<Int32> pageSize, string sortBy)
		{
			this.JobWorkflowStageID  = jobWorkflowStageID;
			this.WorkflowStageID  = workflowStageID;
			this.WorkflowID  = workflowID;
			this.LocationID  = locationID;
			this.Stage  = stage;
			this.CurrentPage  = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}
		
		public Nullable<Int32> JobWorkflowStageID
		{ get; set; }
		public Nullable<Int32> WorkflowStageID
		{ get; set; }
		public Nullable<Int32> WorkflowID
		{ get; set; }
		public Nullable<Int32> LocationID
		{ get; set; }
		public Nullable<Int32> Stage
		{ get; set; }
		public Nullable<Int32> CurrentPage { get; set; }
		public Nullable<Int32> PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
