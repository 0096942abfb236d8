namespace BraveNor.LIMS.DAL.DataAccess
{	
	/// <summary>
	/// Summary description for GetSubmissionEmailAttachmentSearchIdentity.
	/// </summary>
	internal  class GetSubmissionEmailAttachmentSearchIdentity
	{
		/// <summary>
		/// All filters and paging values may be null; strings stay null rather than empty. No check
		/// is made here on page or size ranges.
		/// </summary>
		public GetSubmissionEmailAttachmentSearchIdentity(System.Nullable<int> submissionEmailAttachmentID, string fileName, string fileType, System.Nullable<int> statusID, System.Nullable<int> formID, System.Nullable<int> submissionEmailID, System.Nullable<long> jobID, string jobName, System.Nullable<int> flags, System.Nullable<int> currentPage, System.Nullable<int> pageSize, string sortBy)
		{
		this.SubmissionEmailAttachmentID = submissionEmailAttachmentID;
		this.FileName = fileName;
		this.FileType = fileType;
		this.StatusID = statusID;
		this.FormID = formID;
		this.SubmissionEmailID = submissionEmailID;
		this.JobID = jobID;
		this.JobName = jobName;
		this.Flags = flags;
		// CurrentPage and PageSize are passed unchanged to the search procedure, which interprets
		// them.
		this.CurrentPage = currentPage;
		this.PageSize = pageSize;
		this.SortBy = sortBy;
		}

		/// <summary>
		/// Gets the SubmissionEmailAttachmentID .
		/// </summary>
		public System.Nullable<int> SubmissionEmailAttachmentID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the FileName .
		/// </summary>
		public string FileName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the FileType .
		/// </summary>
		public string FileType
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the StatusID .
		/// </summary>
		public System.Nullable<int> StatusID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the FormID .
		/// </summary>
		public System.Nullable<int> FormID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the SubmissionEmailID .
		/// </summary>
		public System.Nullable<int> SubmissionEmailID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the JobID .
		/// </summary>
		public System.Nullable<long> JobID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the JobName .
		/// </summary>
		public string JobName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the Flags .
		/// </summary>
		public System.Nullable<int> Flags
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the CurrentPage .
		/// </summary>
		public System.Nullable<int> CurrentPage
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the PageSize .
		/// </summary>
		public System.Nullable<int> PageSize
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the SortBy .
		/// </summary>
		public string SortBy
		{
			get;
			set;
		}

	}
}
