/*
 * Carries the criteria, paging and sort settings for a workflow search, with one nullable property
 * per stored procedure parameter. It is handed to GetWorkflowSearchSelectionFactory, which turns
 * each property into a command parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetWorkflowSearchIdentity
	{
		/// <summary>
		/// Arguments are positional and several share a type, so swapping flags and flagsOperator,
		/// or currentPage and pageSize, still compiles but sends the wrong values.
		/// </summary>
		public GetWorkflowSearchIdentity(int? workflowID, string workflowName, int? clientID, string programName, int? flags, int? flagsOperator, int? locationID, string approvedBy, DateTime? approvedOn, int? currentPage, int? pageSize, string sortBy)
		{
			WorkflowID = workflowID;
			WorkflowName = workflowName;
			ClientID = clientID;
			ProgramName = programName;
			Flags = flags;
			FlagsOperator = flagsOperator;
			LocationID = locationID;
			ApprovedBy = approvedBy;
			ApprovedOn = approvedOn;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? WorkflowID
		{
			get;
			set;
		}

		public string WorkflowName
		{
			get;
			set;
		}

		public int? ClientID
		{
			get;
			set;
		}

		public string ProgramName
		{
			get;
			set;
		}

		public int? Flags
		{
			get;
			set;
		}

		public int? FlagsOperator
		{
			get;
			set;
		}

		public int? LocationID
		{
			get;
			set;
		}

		public string ApprovedBy
		{
			get;
			set;
		}

		public DateTime? ApprovedOn
		{
			get;
			set;
		}

		public int? CurrentPage
		{
			get;
			set;
		}

		public int? PageSize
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
