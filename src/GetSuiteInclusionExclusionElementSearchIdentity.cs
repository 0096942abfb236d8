/*
 * Carries the ten optional search values, from an element id down to paging and sort order, from
 * the repository's search method to its selection factory, which sends each property as a
 * stored-procedure parameter of the same name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	#region Using Directives

	using System;
	
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	#endregion
	
	internal class GetSuiteInclusionExclusionElementSearchIdentity
	{
	    /// <summary>
	    /// Every argument is stored exactly as given, and nulls are kept rather than replaced with
	    /// defaults.
	    /// </summary>
	    public GetSuiteInclusionExclusionElementSearchIdentity(int? suiteInclusionExclusionElementID, int? schemeID, long? jobID, string specType, string elementSymbol, string reportedName, long? flags, int? currentPage, int? pageSize, string sortBy)
		{
			SuiteInclusionExclusionElementID = suiteInclusionExclusionElementID;
			SchemeID = schemeID;
			JobID = jobID;
			SpecType = specType;
			ElementSymbol = elementSymbol;
			ReportedName = reportedName;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
	    public int? SuiteInclusionExclusionElementID { get; set; }
		public int? SchemeID { get; set; }
		public long? JobID { get; set; }
		public string SpecType { get; set; }
		public string ElementSymbol { get; set; }
		public string ReportedName { get; set; }
		public long? Flags { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
