/*
 * Carries the nine values for the JobReportsDetail search: six filter values followed by paging
 * and sort arguments. The constructor copies each one unchanged into a settable property. Every
 * value here is nullable or a string, so any of them may be null. Flags and the audit columns of
 * JobReportsDetail have no counterpart here.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Construct the Unique Identifier
	/// </summary>
	internal class GetJobReportsDetailSearchIdentity 
	{
		public GetJobReportsDetailSearchIdentity
		( 
			long? jobReportsDetailID
			, int? jobReportsID
			, int? locationID
			, string belongsTo
			, long? recordID
			, bool? active
			, int? currentPage
			, int? pageSize
			, string sortBy
		)
		{
			JobReportsDetailID = jobReportsDetailID;
			JobReportsID = jobReportsID;
			LocationID = locationID;
			BelongsTo = belongsTo;
			RecordID = recordID;
			Active = active;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public long? JobReportsDetailID{ get; set; }
		public int? JobReportsID{ get; set; }
		public int? LocationID{ get; set; }
		public string BelongsTo{ get; set; }
		public long? RecordID{ get; set; }
		public bool? Active{ get; set; }
		public int? CurrentPage{ get; set; }
		public int? PageSize{ get; set; }
		public string SortBy{ get; set; }
	}
}
