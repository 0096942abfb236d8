/*
 * Holds the four inputs of the paged history lookup by StandardCRMIDs: the ID string, page number,
 * page size and sort key. The constructor copies each argument as given, with no checks, so null
 * values pass straight through.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;

	internal class GetJobStandardHistoryByStandardCRMIDsIdentity
	{
		#region Properties

		public String StandardCRMIDs
		{
			get;
			set;
		}

		public Int32? CurrentPage
		{
			get;
			set;
		}

		public Int32? PageSize
		{
			get;
			set;
		}

		public String SortBy
		{
			get;
			set;
		}

		#endregion

		#region Constructor

		public GetJobStandardHistoryByStandardCRMIDsIdentity(String standardCRMIDs, Int32? currentPage,
			Int32? pageSize, String sortBy)
		{
			StandardCRMIDs = standardCRMIDs;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		#endregion
	}
}
