/*
 * Holds the criteria for one scheme search as plain settable properties, which
 * GetSchemeSearchSelectionFactory copies one-to-one into stored-procedure parameters. Every value
 * type is nullable and any string may be null, so each criterion can be left unset; nulls are
 * passed through to the command as they are. MultipleLocationIDs, MultipleStatus and
 * MultipleDigestCodes are single strings rather than lists, so several values must already be
 * combined into one string before construction.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSchemeSearchIdentity
	{
		/// <summary>
		/// The parameter order differs from the property order: digestCode comes after variation
		/// here but before ParentID among the properties. Many neighbouring parameters share a
		/// type, so a swapped positional argument still compiles.
		/// </summary>
		public GetSchemeSearchIdentity(
		bool? active,
		int? schemeID,
		int? locationID,
		string schemeName,
		string reportedName,
		int? parentID,
		int? variation,
		string digestCode,
		string standardRevNo,
		string versionNo,
		string versionStatus,
		short? divisionID,
		string asMethod,
		string commonName,
		string cltReportHeader,
		string digestName,
		string multipleLocationIDs,
		int? flags,
		int? flagsOperator,
		int? labSectionID,
		int? currentPage,
		int? pageSize,
		string sortBy,
		string ExternalSystemID,
		string MultipleStatus,
		string MultipleDigestCodes)
		{
			this.Active = active;
			this.SchemeID = schemeID;
			// The location id is stored in LocationID, and the selection factory reads it from
			// that property.
			this.LocationID = locationID;
			this.SchemeName = schemeName;
			this.ReportedName = reportedName;
			this.CurrentPage = currentPage;
			this.DigestCode = digestCode;
			this.ParentID = parentID;
			this.Variation = variation;
			this.StandardRevNo = standardRevNo;
			this.VersionNo = versionNo;
			this.VersionStatus = versionStatus;
			this.DivisionID = divisionID;
			this.ASMethod = asMethod;
			this.CommonName = commonName;
			this.CLTReportHeader = cltReportHeader;
			this.DigestName = digestName;
			this.MultipleLocationIDs = multipleLocationIDs;
			this.Flags = flags;
			this.FlagsOperator = flagsOperator;
			this.LabSectionID = labSectionID;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
			// The last three parameters have the same names as their properties, so the this.
			// prefix is what tells the property apart from the parameter.
			this.ExternalSystemID = ExternalSystemID;
			this.MultipleStatus = MultipleStatus;
			this.MultipleDigestCodes = MultipleDigestCodes;
		} 	
	
		public bool? Active { get; set; }
		public int? SchemeID { get; set; }
		public int? LocationID { get; set; }
		public string SchemeName { get; set; }
		public string ReportedName { get; set; }
		public string DigestCode { get; set; }
		public int? ParentID { get; set; }
		public int? Variation { get; set; }
		public string StandardRevNo { get; set; }
		public string VersionNo { get; set; }
		public string VersionStatus { get; set; }
		public short? DivisionID { get; set; }
		public string ASMethod { get; set; }
		public string CommonName { get; set; }
		public string CLTReportHeader { get; set; }
		public string DigestName { get; set; }
		public string MultipleLocationIDs { get; set; }
		public int? Flags { get; set; }
		public int? FlagsOperator { get; set; }
		public int? LabSectionID { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
		public string ExternalSystemID { get; set; }
		public string MultipleStatus { get; set; }
		public string MultipleDigestCodes { get; set; }
	}
}
