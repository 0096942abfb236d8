using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Carries the filter, paging and sort values for one element search; every member is nullable or
  /// a reference, so a caller may leave any of them unset.
  /// </summary>
  internal class GetElementSearchIdentity
  {
    #region OOAD Methods

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="GetElementSearchIdentity"/> class.
    /// </summary>
    /// <param name="active">The active.</param>
    /// <param name="locationID">The location ID.</param>
    /// <param name="elementID">The element ID.</param>
    /// <param name="flags">The flags.</param>
    /// <param name="flagsOperator">The flags operator.</param>
    /// <param name="elementName">Name of the element.</param>
    /// <param name="elementSymbol">The element symbol.</param>
    /// <param name="analysisCode">The analysis code.</param>
    /// <param name="digestCode">The digest code.</param>
    /// <param name="detectionLimit">The detection limit.</param>
    /// <param name="divisionID">The division ID.</param>
    /// <param name="currentPage">The current page.</param>
    /// <param name="pageSize">Size of the page.</param>
    /// <param name="sortBy">The sort by.</param>
    public GetElementSearchIdentity(            
       bool? active,
       int? locationID,
       int? elementID,
       int? flags,
       int? flagsOperator,
       String elementName,
       String elementSymbol,
       String analysisCode,
        String digestCode,
        String detectionLimit,
        short? divisionID,
        int? currentPage,
        int? pageSize,
       string sortBy
      )
    {
      // Values are stored as given, with no checks; page numbers, page size and the sort text
      // reach the stored procedure unchanged.
      Active = active;
      LocationID = locationID;
      ElementID = elementID;
      Flags = flags;
      FlagsOperator = flagsOperator;
      ElementName = elementName;
      ElementSymbol = elementSymbol;
      AnalysisCode = analysisCode;
      DigestCode = digestCode;
      DetectionLimit = detectionLimit;
      DivisionID = divisionID;
      CurrentPage = currentPage;
      PageSize = pageSize;
      SortBy = sortBy;
    }

    #endregion

    #region PublicProperties
    /// <summary>
    /// Gets or sets the active.
    /// </summary>
    /// <value>The active.</value>
    public bool? Active { get; set; }
    
    /// <summary>
    /// Gets or sets the location ID.
    /// </summary>
    /// <value>The location ID.</value>
    public int? LocationID { get; set; }
    
    /// <summary>
    /// Gets or sets the element ID.
    /// </summary>
    /// <value>The element ID.</value>
    public int? ElementID { get; set; }
    
    /// <summary>
    /// Gets or sets the flags.
    /// </summary>
    /// <value>The flags.</value>
    public int? Flags { get; set; }
    
    /// <summary>
    /// Gets or sets the flags operator.
    /// </summary>
    /// <value>The flags operator.</value>
    public int? FlagsOperator { get; set; }
    
    /// <summary>
    /// Gets or sets the name of the element.
    /// </summary>
    /// <value>The name of the element.</value>
    public String ElementName { get; set; }
    
    /// <summary>
    /// Gets or sets the element symbol.
    /// </summary>
    /// <value>The element symbol.</value>
    public String ElementSymbol { get; set; }
    
    /// <summary>
    /// Gets or sets the analysis code.
    /// </summary>
    /// <value>The analysis code.</value>
    public String AnalysisCode { get; set; }
    
    /// <summary>
    /// Gets or sets the digest code.
    /// </summary>
    /// <value>The digest code.</value>
    public String DigestCode { get; set; }
    
    /// <summary>
    /// Gets or sets the detection limit.
    /// </summary>
    /// <value>The detection limit.</value>
    public String DetectionLimit { get; set; }
    
    /// <summary>
    /// Gets or sets the division ID.
    /// </summary>
    /// <value>The division ID.</value>
    public short? DivisionID { get; set; }
    
    /// <summary>
    /// Gets or sets the current page.
    /// </summary>
    /// <value>The current page.</value>
    public int? CurrentPage { get; set; }

    /// <summary>
    /// Gets or sets the size of the page.
    /// </summary>
    /// <value>The size of the page.</value>
    public int? PageSize { get; set; }

    /// <summary>
    /// Gets or sets the sort by.
    /// </summary>
    /// <value>The sort by.</value>
    public string SortBy { get; set; }


    #endregion
    #endregion
  }
}
