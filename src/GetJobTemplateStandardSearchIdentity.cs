/*
 * Carries the filters and paging settings of a JobTemplateStandard search as one object, which the
 * search selection factory reads property by property when it builds its command. Nullable ints
 * and strings let any filter be left unset.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobTemplateStandardSearchIdentity
	{
		#region Constructors

		public GetJobTemplateStandardSearchIdentity(
			int? JobTemplateStandardID, 
			int? jobTemplateID, 
			int? locationID, 
			string digestCode, 
			int? standardID, 
			int? currentPage, 
			int? pageSize, 
			string sortBy)
		{
		    // The this. prefix is required on this line: the first parameter has the same name as
		    // the property, and without the prefix the parameter would be assigned to itself.
		    this.JobTemplateStandardID = JobTemplateStandardID;
		    this.JobTemplateID = jobTemplateID;
		    this.LocationID = locationID;
		    this.DigestCode = digestCode;
		    this.StandardID = standardID;
		    this.CurrentPage = currentPage;
		    this.PageSize = pageSize;
		    this.SortBy = sortBy;
		}

		#endregion Constructors

		#region Properties

		public int? JobTemplateStandardID { get; set; }
		public int? LocationID { get; set; }
		public int? JobTemplateID {get; set; }
		public string DigestCode {get; set; }
		public int? StandardID {get; set; }
		public int? CurrentPage {get; set; }
		public int? PageSize {get; set; }
		public string SortBy {get; set; }

		#endregion Properties
	}
}
