using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Description: 	This class is a Value Object used to return a set of  		
	/// JobWorkflow BusinessEntity domain objects.
	/// </summary>
	internal class GetJobWorkflowSearchIdentity
	{
        /// <summary>
        /// The only search filter is JobID; the other values are for paging and sorting.
        /// </summary>
        public GetJobWorkflowSearchIdentity(long? jobID, int? currentPage, int? pageSize, String sortBy)
		{
			JobID = jobID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		/// <summary>
		/// JobID is nullable, so a null value can stand for no filter on job.
		/// </summary>
		public long? JobID { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public String SortBy { get; set; }
	}
}
