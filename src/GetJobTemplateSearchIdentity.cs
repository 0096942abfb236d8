using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Represents the business logic with which to locate 
	/// <see cref="JobTemplate" />s.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This <b>business entity</b> uniquely identifies zero
	/// (no matching entities) or more <see cref="JobTemplate" />s
	/// within storage.
	/// </para>
	/// </remarks>
	/// <seealso cref="ISelectionFactory{T}" />
	/// <seealso cref="JobTemplate" />
	internal class GetJobTemplateSearchIdentity 
	{
		/// <summary>
		/// Holds the search filters, paging and sort values; nullable members let a filter be left
		/// unset.
		/// </summary>
		public GetJobTemplateSearchIdentity(
			int? jobTemplateID,
			int? locationID,
			int? clientID,
			string jobTemplateName,
			string jobTemplateDescription,
			bool? labDefault,
			bool? active,
			int? workTypeID,
			string workTypeIDs,
			int? flags,
			int? flagsOperator,
			int? currentPage,
			int? pageSize,
			string sortBy)
		{
			JobTemplateID = jobTemplateID;
			LocationID = locationID;
			ClientID = clientID;
			JobTemplateName = jobTemplateName;
			JobTemplateDescription = jobTemplateDescription;
			LabDefault = labDefault;
			Active = active;
			WorkTypeID = workTypeID;
			WorkTypeIDs = workTypeIDs;
			Flags = flags;
			FlagsOperator = flagsOperator;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? JobTemplateID { get; set; }
		public int? LocationID { get; set; }
		public int? ClientID { get; set; }
		public string JobTemplateName { get; set; }
		public string JobTemplateDescription { get; set; }
		public bool? LabDefault { get; set; }
		public bool? Active { get; set; }
		public int? WorkTypeID { get; set; }
		/// <summary>
		/// A string alongside the single WorkTypeID; how it is parsed is not defined here.
		/// </summary>
		public string WorkTypeIDs { get; set; }
		public int? Flags { get; set; }
		/// <summary>
		/// Kept separate from Flags; what its values mean is not defined here.
		/// </summary>
		public int? FlagsOperator { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
