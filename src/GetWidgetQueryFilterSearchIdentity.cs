using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identity class for GetWidgetQueryFilterSearch
    /// </summary>
    internal class GetWidgetQueryFilterSearchIdentity
    {
        /// <summary>
        /// "Initializes a new instance of the GetWidgetQueryFilterSearchIdentity class"
        /// </summary>
        public GetWidgetQueryFilterSearchIdentity(
			Nullable<Int32> widgetQueryFilterID
			, Nullable<Int32> widgetID
			, String parameterDisplayName
			, String parameterName
			, String selectionType
			, String controlType
			, Nullable<Boolean> active
			, String createdBy
			, Nullable<DateTime> createdOn
			, String lastUpdatedBy
			, Nullable<DateTime> lastUpdatedOn , Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
			// Every search value is nullable or a reference type and stored as given, including
			// null.
			WidgetQueryFilterID = widgetQueryFilterID;
			WidgetID = widgetID;
			ParameterDisplayName = parameterDisplayName;
			ParameterName = parameterName;
			SelectionType = selectionType;
			ControlType = controlType;
			Active = active;
			CreatedBy = createdBy;
			CreatedOn = createdOn;
			LastUpdatedBy = lastUpdatedBy;
			LastUpdatedOn = lastUpdatedOn;
            // Paging and sort values are stored unchecked; zero or negative pages and sizes, and
            // any sort text, reach whatever command is built from this identity.
            CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
        }
		
		/// <summary>
		/// Auto-Property field
		/// </summary>
        public Nullable<Int32> WidgetQueryFilterID { get; set; }
		
		/// <summary>
		/// Auto-Property field
		/// </summary>
        public Nullable<Int32> WidgetID { get; set; }

		/// <summary>
		/// Auto-Property field
		/// </summary>
        public String ParameterDisplayName { get; set; }

		/// <summary>
		/// Auto-Property field
		/// </summary>
        public String ParameterName { get; set; }

		/// <summary>
		/// Auto-Property field
		/// </summary>
        public String SelectionType { get; set; }

		/// <summary>
		/// Auto-Property field
		/// </summary>
        public String ControlType { get; set; }

		/// <summary>
		/// Auto-Property field
		/// </summary>
        public Nullable<Boolean> Active { get; set; }

		/// <summary>
		/// Auto-Property field
		/// </summary>
        public String CreatedBy { get; set; }

		/// <summary>
		/// Auto-Property field
		/// </summary>
        public Nullable<DateTime> CreatedOn { get; set; }

		/// <summary>
		/// Auto-Property field
		/// </summary>
        public String LastUpdatedBy { get; set; }

		/// <summary>
		/// Auto-Property field
		/// </summary>
        public Nullable<DateTime> LastUpdatedOn { get; set; }

		/// <summary>
  		// / Auto Property CurrentPage 
  		// /</summary>
        public Nullable<Int32> CurrentPage { get; set; }

		/// <summary>
  		// / Auto Property PageSize 
  		// /</summary>
        public Nullable<Int32> PageSize { get; set; }

		/// <summary>
  		// / Auto Property SortBy 
  		// /</summary>
        public String SortBy { get; set; }
	}
}
