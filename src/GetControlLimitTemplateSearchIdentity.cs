/*
 * Holds the eleven arguments of the template search as one object, so the repository can pass them
 * through the single-argument Find call. GetControlLimitTemplateSearchSelectionFactory copies each
 * property into a stored procedure parameter. Every member is nullable or a reference type, and
 * the constructor stores each argument as given without checks.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetControlLimitTemplateSearchIdentity
	{
		public GetControlLimitTemplateSearchIdentity(Nullable<Int64> controlLimitTemplateID, string name, Nullable<Int32> sQCChartType, Nullable<Int32> sQCLimitTypeID, Nullable<Int32> locationID, Nullable<Int16> divisionID, Nullable<bool> active, Nullable<Int32> flags, Nullable<Int32> currentPage, Nullable<Int32> pageSize, string sortBy)
		{
			this.ControlLimitTemplateID = controlLimitTemplateID;
			this.Name = name;
			this.SQCChartType = sQCChartType;
			this.SQCLimitTypeID = sQCLimitTypeID;
			this.LocationID = locationID;
			this.DivisionID = divisionID;
			this.Active = active;
			this.Flags = flags;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		public Nullable<Int64> ControlLimitTemplateID { get; set; }

		public string Name { get; set; }

		public Nullable<Int32> SQCChartType { get; set; }

		public Nullable<Int32> SQCLimitTypeID { get; set; }

		public Nullable<Int32> LocationID { get; set; }

		public Nullable<Int16> DivisionID { get; set; }

		public Nullable<bool> Active { get; set; }

		public Nullable<Int32> Flags { get; set; }

		public Nullable<Int32> CurrentPage { get; set; }

		public Nullable<Int32> PageSize { get; set; }

		public string SortBy { get; set; }
	}
}
