namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///  The purpose of this class is to serve as the parameter 'Model' for SelectionFactory classes which take more than 1 
    ///  parameter when invoked against the database.
    ///  Instances of these objects are constructed within the other 'Manager' classes.
    /// </summary>
	internal class GetSpecElementRuleCommentSearchIdentity
    {
        /// <summary>
        ///   Constructor. Creates a new instance of the GetSpecElementRuleCommentSearchIdentity.
        /// </summary>
		public GetSpecElementRuleCommentSearchIdentity(int? specElementRuleCommentID, int? specSubGroupRuleID, int? specGroupRuleID, int? specID, int? specElementRuleID, short? displayOrder, string condition, string comment, string conditionColour, int? currentPage, int? pageSize, string sortBy)
        {
			// Every filter is nullable, and a null value is passed to the procedure unchanged
			// rather than being replaced by a default.
			SpecElementRuleCommentID = specElementRuleCommentID;
			SpecSubGroupRuleID = specSubGroupRuleID;
			SpecGroupRuleID = specGroupRuleID;
			SpecID = specID;
			SpecElementRuleID = specElementRuleID;
			DisplayOrder = displayOrder;
			Condition = condition;
			Comment = comment;
			ConditionColour = conditionColour;
			// CurrentPage and PageSize are stored exactly as given; the constructor does not check
			// for zero, negative or null values.
			CurrentPage = currentPage;
			PageSize = pageSize;
			// SortBy is a free string handed to the procedure as it stands, so the accepted values
			// are decided by the procedure.
			SortBy = sortBy;
		} // End of Constructor

        // Properties
		/// <summary>
		///	Gets or Sets the SpecElementRuleCommentID 
		/// </summary>
		public int? SpecElementRuleCommentID {get;set;}
		/// <summary>
		///	Gets or Sets the SpecSubGroupRuleID 
		/// </summary>
		public int? SpecSubGroupRuleID {get;set;}
		/// <summary>
		///	Gets or Sets the SpecGroupRuleID 
		/// </summary>
		public int? SpecGroupRuleID {get;set;}
		/// <summary>
		///	Gets or Sets the SpecID 
		/// </summary>
		public int? SpecID {get;set;}
		/// <summary>
		///	Gets or Sets the SpecElementRuleID 
		/// </summary>
		public int? SpecElementRuleID {get;set;}
		/// <summary>
		///	Gets or Sets the DisplayOrder 
		/// </summary>
		public short? DisplayOrder {get;set;}
		/// <summary>
		///	Gets or Sets the Condition 
		/// </summary>
		public string Condition {get;set;}
		/// <summary>
		///	Gets or Sets the Comment 
		/// </summary>
		public string Comment {get;set;}
		/// <summary>
		///	Gets or Sets the ConditionColour 
		/// </summary>
		public string ConditionColour {get;set;}
		/// <summary>
		///	Gets or Sets the CurrentPage 
		/// </summary>
		public int? CurrentPage {get;set;}
		/// <summary>
		///	Gets or Sets the PageSize 
		/// </summary>
		public int? PageSize {get;set;}
		/// <summary>
		///	Gets or Sets the SortBy 
		/// </summary>
		public string SortBy {get;set;}

    } // End of Identity class

} // End of namesapce
