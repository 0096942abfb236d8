using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Class for providing identification for SQCChartTemplate objects
	/// 
	/// </summary>
	internal class GetSQCChartTemplateSearchIdentity
	{        
        /// <summary>
        /// Initializes a new instance of the <see cref="GetSQCChartTemplateSearchIdentity" /> class.
        /// </summary>
        /// <param name="sQCChartTemplateID">The s q c chart template ID.</param>
        /// <param name="name">The name.</param>
        /// <param name="sQCChartTypeID">The s q c chart type ID.</param>
        /// <param name="sequence">The sequence.</param>
        /// <param name="sQCDataSourceID">The s q c data source ID.</param>
        /// <param name="locationID">The location ID.</param>
        /// <param name="divisionID">The division ID.</param>
        /// <param name="active">The active.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
		public GetSQCChartTemplateSearchIdentity(System.Nullable<System.Int16> sQCChartTemplateID, System.String name, System.Nullable<System.Int32> sQCChartTypeID, System.Nullable<System.Int32> sequence, System.Nullable<System.Int32> sQCDataSourceID, System.Nullable<System.Int32> locationID, System.Nullable<System.Int16> divisionID, System.Nullable<System.Boolean> active, System.Nullable<System.Int32> flags, System.Nullable<System.Int32> currentPage, System.Nullable<System.Int32> pageSize, System.String sortBy)        
		{
			// Every filter is optional; a null reaches the procedure as a null parameter value.
			SQCChartTemplateID = sQCChartTemplateID;
			Name = name;
			SQCChartTypeID = sQCChartTypeID;
			Sequence = sequence;
			SQCDataSourceID = sQCDataSourceID;
			LocationID = locationID;
			DivisionID = divisionID;
			Active = active;			
			Flags = flags;
			// CurrentPage and PageSize are passed through without a check for range or zero; any
			// paging arithmetic happens in the procedure.
			CurrentPage = currentPage;
			PageSize = pageSize;
			// SortBy is sent to the procedure as text and is not validated here.
			SortBy = sortBy;
		}
        /// <summary>
        /// Gets or sets the s q c chart template ID.
        /// </summary>
        /// <value>The s q c chart template ID.</value>
		public System.Nullable<System.Int16> SQCChartTemplateID { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
		public System.String Name { get; set; }
        /// <summary>
        /// Gets or sets the type of the s q c chart.
        /// </summary>
        /// <value>The type of the s q c chart.</value>
		public System.Nullable<System.Int32> SQCChartTypeID { get; set; }
        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        /// <value>The sequence.</value>
		public System.Nullable<System.Int32> Sequence { get; set; }
        /// <summary>
        /// Gets or sets the s q c data source ID.
        /// </summary>
        /// <value>The s q c data source ID.</value>
		public System.Nullable<System.Int32> SQCDataSourceID { get; set; }
        /// <summary>
        /// Gets or sets the location ID.
        /// </summary>
        /// <value>The location ID.</value>
		public System.Nullable<System.Int32> LocationID { get; set; }
        /// <summary>
        /// Gets or sets the division ID.
        /// </summary>
        /// <value>The division ID.</value>
		public System.Nullable<System.Int16> DivisionID { get; set; }
        /// <summary>
        /// Gets or sets the active.
        /// </summary>
        /// <value>The active.</value>
		public System.Nullable<System.Boolean> Active { get; set; }
        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value>The flags.</value>
		public System.Nullable<System.Int32> Flags { get; set; }
        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>The current page.</value>
		public System.Nullable<System.Int32> CurrentPage { get; set; }
        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>The size of the page.</value>
		public System.Nullable<System.Int32> PageSize { get; set; }
        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        /// <value>The sort by.</value>
		public System.String SortBy { get; set; }
	}
}
