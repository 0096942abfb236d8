/*
 * Carries the criteria, paging and sort arguments of a widget search as one object. The repository
 * hands it to the generic finder as a single identity, and the search selection factory turns each
 * property back into a stored procedure parameter.
 */
using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetWidgetSearchIdentity
	{

		/// <summary>
		/// Each of the 17 arguments is stored unchanged in the property of the same name, and null
		/// stays null. No range or consistency check is made, for example on page size or sort
		/// text.
		/// </summary>
		public GetWidgetSearchIdentity(int? widgetID, string widgetName, string widgetDescription, string widgetViewName, byte? widgetWidth, int? widgetTypeID, int? parentWidgetID, bool? showParentWidget, int? flags, bool? active, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
		{
			WidgetID = widgetID;
			WidgetName = widgetName;
			WidgetDescription = widgetDescription;
			WidgetViewName = widgetViewName;
			WidgetWidth = widgetWidth;
			WidgetTypeID = widgetTypeID;
			ParentWidgetID = parentWidgetID;
			ShowParentWidget = showParentWidget;
			Flags = flags;
			Active = active;
			CreatedBy = createdBy;
			CreatedOn = createdOn;
			LastUpdatedBy = lastUpdatedBy;
			LastUpdatedOn = lastUpdatedOn;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? WidgetID
		{
			get; set;
		}

		public string WidgetName
		{
			get; set;
		}

		public string WidgetDescription
		{
			get; set;
		}

		public string WidgetViewName
		{
			get; set;
		}

		public byte? WidgetWidth
		{
			get; set;
		}

		public int? WidgetTypeID
		{
			get; set;
		}

		public int? ParentWidgetID
		{
			get; set;
		}

		public bool? ShowParentWidget
		{
			get; set;
		}

		public int? Flags
		{
			get; set;
		}

		public bool? Active
		{
			get; set;
		}

		public string CreatedBy
		{
			get; set;
		}

		public DateTime? CreatedOn
		{
			get; set;
		}

		public string LastUpdatedBy
		{
			get; set;
		}

		public DateTime? LastUpdatedOn
		{
			get; set;
		}

		public int? CurrentPage
		{
			get; set;
		}

		public int? PageSize
		{
			get; set;
		}

		public string SortBy
		{
			get; set;
		}

	}

}
