/*
 * Carries the filter, paging and sort values for a JobWorkflowStage search from the repository to
 * GetJobWorkflowStageSearchSelectionFactory, which turns each property into a stored procedure
 * parameter.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Description: 	This class is a Value Object used to return a set of  		
	/// JobWorkflowStage BusinessEntity domain objects.
	/// </summary>
	internal sealed class GetJobWorkflowStageSearchIdentity
	{
        /// <summary>
        /// The constructor copies each argument unchanged; nothing is validated here.
        /// </summary>
        public GetJobWorkflowStageSearchIdentity(int? jobWorkflowStageID, int? workflowStageID, int? workflowID, int? locationID, int? stage, int? currentPage, int? pageSize, String sortBy)
		{
			JobWorkflowStageID = jobWorkflowStageID;
			WorkflowStageID = workflowStageID;
			WorkflowID = workflowID;
			LocationID = locationID;
			Stage = stage;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? JobWorkflowStageID { get; set; }
		public int? WorkflowStageID { get; set; }
		public int? WorkflowID { get; set; }
		public int? LocationID { get; set; }
		public int? Stage { get; set; }
		/// <summary>
		/// Every filter and paging value is nullable, so any of them can be left unset, and the
		/// public setters allow changes after construction.
		/// </summary>
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public String SortBy { get; set; }
	}
}
