/*
 * Carries the search criteria and paging options for the finalize search to
 * GetJobTemplateFinalizeSearchSelectionFactory, which copies each of its eight properties into a
 * stored-procedure parameter of the same meaning.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetJobTemplateFinalizeSearchIdentity class

    /// <summary>
    /// Defines the <see cref="GetJobTemplateFinalizeSearchIdentity"/> type.
    /// </summary>
    internal class GetJobTemplateFinalizeSearchIdentity
    {
		#region Constructors
			/// <summary>
			/// Copies the eight arguments exactly as given, without validation; any of them may be
			/// null.
			/// </summary>
			public GetJobTemplateFinalizeSearchIdentity( int? jobTemplateFinalizeID, int? jobTemplateID, int? locationID, string sampleNumber, string elementSymbol, int? currentPage, int? pageSize, string sortBy)
			{
				JobTemplateFinalizeID = jobTemplateFinalizeID;
				JobTemplateID = jobTemplateID;
				LocationID = locationID;
				SampleNumber = sampleNumber;
				ElementSymbol = elementSymbol;
				CurrentPage = currentPage;
				PageSize = pageSize;
				SortBy = sortBy;
			}
		#endregion
		#region Properties
			public int? JobTemplateFinalizeID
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
			public string SampleNumber
			{
				get;
				set;
			}
			public string ElementSymbol
			{
				get;
				set;
			}
		#endregion
		#region Pagination Properties
			/// <summary>
			/// CurrentPage, PageSize and SortBy are passed to the procedure unchanged; how they are
			/// interpreted is up to the procedure.
			/// </summary>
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
		#endregion
    }
    #endregion
}
