/*
 * Holds the paging and sort arguments for the JobReportControl search. The constructor only copies
 * them into settable properties, and each of them may be null.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Construct the Unique Identifier
	/// </summary>
	internal class GetJobReportControlSearchIdentity 
	{
		public GetJobReportControlSearchIdentity
		( 
			int? currentPage
			, int? pageSize
			, string sortBy
		)
		{
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? CurrentPage{ get; set; }
		public int? PageSize{ get; set; }
		public string SortBy{ get; set; }
	}
}
