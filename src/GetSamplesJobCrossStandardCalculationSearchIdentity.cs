namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identity class for SamplesJobCrossStandardCalculationSearch.
    /// </summary>
    internal class GetSamplesJobCrossStandardCalculationSearchIdentity
    {
        /// <summary>
        /// Every filter is nullable so that a null criterion passes a null parameter to the search
        /// procedure.
        /// </summary>
        public GetSamplesJobCrossStandardCalculationSearchIdentity(
                             long? samplesJobCrossStandardCalculationID,
			                 long? crossStandardCalculationTemplateID,
			                 long? jobID,
			                 long? sampleID,
			                 int? flags,
			                 int? locationID,
		
                             int? currentPage,
                             int? pageSize,
                             string sortBy)
        {
            // Values are stored unchanged, with no range check on page number, page size or sort
            // text.
            this.SamplesJobCrossStandardCalculationID = samplesJobCrossStandardCalculationID;
	        this.CrossStandardCalculationTemplateID = crossStandardCalculationTemplateID;
	        this.JobID = jobID;
	        this.SampleID = sampleID;
	        this.Flags = flags;
	        this.LocationID = locationID;
	        
            // CurrentPage and PageSize pass straight to the procedure, so how they are read there
            // sets the paging.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            // SortBy is sent as a string parameter rather than built into command text here.
            this.SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets SamplesJobCrossStandardCalculationID.
        /// </summary>
        public long? SamplesJobCrossStandardCalculationID { get; set; }
        
        /// <summary>
        /// Gets or sets CrossStandardCalculationTemplateID.
        /// </summary>
        public long? CrossStandardCalculationTemplateID { get; set; }
        
        /// <summary>
        /// Gets or sets JobID.
        /// </summary>
        public long? JobID { get; set; }
        
        /// <summary>
        /// Gets or sets SampleID.
        /// </summary>
        public long? SampleID { get; set; }
        
        /// <summary>
        /// Gets or sets Flags.
        /// </summary>
        public int? Flags { get; set; }
        
        /// <summary>
        /// Gets or sets LocationID.
        /// </summary>
        public int? LocationID { get; set; }
        
	        
        /// <summary>
        /// The page to be returned.
        /// </summary>
        public int? CurrentPage { get; set; }

        /// <summary>
        /// The number of objects to be returned per page.
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// The sort by.
        /// </summary>
        public string SortBy { get; set; }
    }
}
