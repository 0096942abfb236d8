/*
 * Holds the filter, paging and sort values for a job template worksheet message search. The search
 * selection factory binds each one as a stored-procedure parameter. Every filter is nullable, and
 * so are the page values.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobTemplateWorksheetMessageSearchIdentity
	{
		/// <summary>
		/// Stores the arguments exactly as given and checks none of them. Null filters, page
		/// numbers or page sizes pass through unchanged.
		/// </summary>
		public GetJobTemplateWorksheetMessageSearchIdentity(int? JobTemplateWorksheetMessageID, int? jobTemplateID, int? locationID, string digestCode, int? noteID, int? currentPage, int? pageSize, string sortBy)
		{
			this.JobTemplateWorksheetMessageID = JobTemplateWorksheetMessageID;
			this.JobTemplateID = jobTemplateID;
			this.LocationID = locationID;
			this.DigestCode = digestCode;
			this.NoteID = noteID;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		public int? JobTemplateWorksheetMessageID
		{
			get;
			set;
		}

		public int? LocationID
		{
			get;
			set;
		}

		public int? JobTemplateID
		{
			get;
			set;
		}

		public string DigestCode
		{
			get;
			set;
		}

		public int? NoteID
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
