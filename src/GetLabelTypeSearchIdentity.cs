/*
 * Holds the criteria for a label-type search: one optional filter for each LabelType column, plus
 * paging and sort settings. The search selection factory reads these values to fill the stored
 * procedure's parameters. Strings may be null and value types are nullable, so any criterion can
 * be left unset.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetLabelTypeSearchIdentity
	{
		/// <summary>
		/// The constructor copies each argument to the matching property without checking it, so
		/// null, zero or negative paging values are passed on unchanged.
		/// </summary>
		public GetLabelTypeSearchIdentity(
				System.Nullable<Int32>	labelTypeID,
				String	labelTypeName,
				String	labelTypeDescription,
				System.Nullable<Boolean>	active,
				System.Nullable<Int32>	flags,
				System.Nullable<DateTime>	createdOn,
				String	createdBy,
				System.Nullable<DateTime>	lastUpdatedOn,
				String	lastUpdatedBy,
				System.Nullable<Int32>	currentPage, 
				System.Nullable<Int32>	pageSize,
				String	sortBy)
		{
			LabelTypeID = labelTypeID;
			LabelTypeName = labelTypeName;
			LabelTypeDescription = labelTypeDescription;
			Active = active;
			Flags = flags;
			CreatedOn = createdOn;
			CreatedBy = createdBy;
			LastUpdatedOn = lastUpdatedOn;
			LastUpdatedBy = lastUpdatedBy;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public System.Nullable<Int32> LabelTypeID { get; set; }
		public String LabelTypeName { get; set; }
		public String LabelTypeDescription { get; set; }
		public System.Nullable<Boolean> Active { get; set; }
		public System.Nullable<Int32> Flags { get; set; }
		public System.Nullable<DateTime> CreatedOn { get; set; }
		public String CreatedBy { get; set; }
		public System.Nullable<DateTime> LastUpdatedOn { get; set; }
		public String LastUpdatedBy { get; set; }
		/// <summary>
		/// CurrentPage and PageSize are stored as given; any paging arithmetic happens outside this
		/// class.
		/// </summary>
		public System.Nullable<Int32> CurrentPage { get; set; }
		public System.Nullable<Int32> PageSize { get; set; }
		public String SortBy { get; set; }
	}
}
