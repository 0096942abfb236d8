using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetPreformaDetailSchemeElementSearchIdentity
	{
		public GetPreformaDetailSchemeElementSearchIdentity(System.Int32? preformaDetailSchemeElementID, System.Int32? schemeID, System.Int32? preformedheaderID, System.String specType, System.String elementSymbol, System.String reportedName, System.Int32? flags, System.Int32? currentPage, System.Int32? pageSize, System.String sortBy)
		{
			this.PreformaDetailSchemeElementID = preformaDetailSchemeElementID;
			this.SchemeID = schemeID;
			this.PreformedheaderID = preformedheaderID;
			this.SpecType = specType;
			this.ElementSymbol = elementSymbol;
			this.ReportedName = reportedName;
			this.Flags = flags;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		public System.Int32? PreformaDetailSchemeElementID
		{ get; set; }
		public System.Int32? SchemeID
		{ get; set; }
		public System.Int32? PreformedheaderID
		{ get; set; }
		public System.String SpecType
		{ get; set; }
		public System.String ElementSymbol
		{ get; set; }
		public System.String ReportedName
		{ get; set; }
		public System.Int32? Flags
		{ get; set; }
		public System.Int32? CurrentPage
		{ get; set; }
		public System.Int32? PageSize
		{ get; set; }
		public System.String SortBy
		{ get; set; }
	}
}
