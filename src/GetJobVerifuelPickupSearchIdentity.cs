/*
 * Holds the optional search criteria and paging settings for the job pickup search; every value
 * may be null and is handed unchanged to the selection factory, which sends each one as a stored
 * procedure parameter.
 */
using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobVerifuelPickupSearchIdentity
	{
		public GetJobVerifuelPickupSearchIdentity(long? jobID, string companyName, string emailAddress, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			JobID = jobID;
			CompanyName = companyName;
			EmailAddress = emailAddress;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public long? JobID { get; set; }
		public string CompanyName { get; set; }
		public string EmailAddress { get; set; }
		public int? Flags { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
