using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds the search criteria and the paging settings for the submission email search. Every
    /// member may be null, and how a null is treated is decided by the procedure.
    /// </summary>
    internal class GetSubmissionEmailSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetSubmissionEmailSearchIdentity" /> class.
        /// </summary>
        /// <param name="submissionEmailID">Submission Email Id</param>
        /// <param name="submissionEmailName">Submission Email Name</param>
        /// <param name="subject">Subject</param>
        /// <param name="sender">Sender</param>
        /// <param name="toAddress">To Address</param>
        /// <param name="cCAddresses">CCAddresses</param>
        /// <param name="attachmentCount">Attachment Count</param>
        /// <param name="pDFAttachmentCount">PDF Attachment Count</param>
        /// <param name="statusID">Status Id</param>
        /// <param name="flags">Flags</param>
        /// <param name="createdOnFrom">Created On From</param>
        /// <param name="createdOnTo">Created On To</param>
        /// <param name="currentPage">Current page number</param>
        /// <param name="pageSize">Page size</param>
        /// <param name="sortBy">Sort by</param>
        public GetSubmissionEmailSearchIdentity(Nullable<int> submissionEmailID,string submissionEmailName, string subject, string sender, string toAddress, string cCAddresses, Nullable<int> attachmentCount, Nullable<int> pDFAttachmentCount, Nullable<int> statusID, Nullable<int> flags,Nullable<System.DateTime> createdOnFrom,Nullable<System.DateTime> createdOnTo,Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            // All values are stored exactly as given. There is no validation, defaulting, or check
            // that createdOnFrom comes before createdOnTo, so any such rule rests with the
            // procedure.
            SubmissionEmailID = submissionEmailID;
            SubmissionEmailName = submissionEmailName;
            Subject = subject;
            Sender = sender;
            ToAddress = toAddress;
            CCAddresses = cCAddresses;
            AttachmentCount = attachmentCount;
            PDFAttachmentCount = pDFAttachmentCount;
            StatusID = statusID;
            Flags = flags;
            // The two created-on dates bound a range of creation times. Either end may be left
            // null.
            CreatedOnFrom = createdOnFrom;
            CreatedOnTo = createdOnTo;
            // The page number and page size are passed through untouched. What counts as the first
            // page is defined by the procedure.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is an unchecked string. Which values it accepts is set by the procedure.
            SortBy = sortBy;
        }
        
       /// <summary>
        /// Gets or sets SubmissionEmailId.
        /// </summary>
        /// <value>The SubmissionEmailId identifier.</value>
        public Nullable<int> SubmissionEmailID { get; set; }
        
        
        /// <summary>
        /// Gets or sets SubmissionEmailName.
        /// </summary>
        /// <value>The SubmissionEmailName identifier.</value>
        public string SubmissionEmailName { get; set; }
        
        
        /// <summary>
        /// Gets or sets Subject.
        /// </summary>
        /// <value>The Subject identifier.</value>
        public string Subject { get; set; }
        
        
        /// <summary>
        /// Gets or sets Sender.
        /// </summary>
        /// <value>The Sender identifier.</value>
        public string Sender { get; set; }
        
        
        /// <summary>
        /// Gets or sets ToAddress.
        /// </summary>
        /// <value>The ToAddress identifier.</value>
        public string ToAddress { get; set; }
        
        
        /// <summary>
        /// Gets or sets CCAddresses.
        /// </summary>
        /// <value>The CCAddresses identifier.</value>
        public string CCAddresses { get; set; }
        
        
        /// <summary>
        /// Gets or sets AttachmentCount.
        /// </summary>
        /// <value>The AttachmentCount identifier.</value>
        public Nullable<int> AttachmentCount { get; set; }
        
        
        /// <summary>
        /// Gets or sets PDFAttachmentCount.
        /// </summary>
        /// <value>The PDFAttachmentCount identifier.</value>
        public Nullable<int> PDFAttachmentCount { get; set; }
        
        
        /// <summary>
        /// Gets or sets StatusId.
        /// </summary>
        /// <value>The StatusId identifier.</value>
        public Nullable<int> StatusID { get; set; }
        
        
        /// <summary>
        /// Gets or sets Flags.
        /// </summary>
        /// <value>The Flags identifier.</value>
        public Nullable<int> Flags { get; set; }
        
        
        /// <summary>
        /// Gets or sets CreatedOnFrom.
        /// </summary>
        /// <value>The CreatedOnFrom identifier.</value>
        public Nullable<System.DateTime> CreatedOnFrom { get; set; }
        
        
        /// <summary>
        /// Gets or sets CreatedOnTo.
        /// </summary>
        /// <value>The CreatedOnTo identifier.</value>
        public Nullable<System.DateTime> CreatedOnTo { get; set; }
        
        
        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>The current page.</value>
        public Nullable<int> CurrentPage { get; set; }


        /// <summary>
        /// Gets or sets PageSize.
        /// </summary>
        /// <value>The page size.</value>
        public Nullable<int> PageSize { get; set; }


        /// <summary>
        /// Gets or sets SortBy.
        /// </summary>
        /// <value>The sort by.</value>
        public string SortBy { get; set; }
    }
}
