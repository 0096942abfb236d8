/*
 * Carries the filters, paging and sort choice for a JobTemplateElement search as one object, since
 * the selection factory takes a single argument. The constructor copies each argument into the
 * property of the same name. GetJobTemplateElementSearchSelectionFactory then turns every property
 * into a stored procedure parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobTemplateElementSearchIdentity
    {
		/// <summary>
		/// Every argument may be null, and nothing here checks them or sets defaults.
		/// </summary>
		public GetJobTemplateElementSearchIdentity(System.Nullable<System.Int32> jobTemplateElementID, System.Nullable<System.Int32> jobTemplateID, System.Nullable<System.Int32> locationID, System.Nullable<System.Int32> unitID, System.String digestCode, System.String analysisCode, System.String elementSymbol, System.String elementName, System.Nullable<System.Int32> currentPage, System.Nullable<System.Int32> pageSize, System.String sortBy)
		{
			this.JobTemplateElementID = jobTemplateElementID;

			this.JobTemplateID = jobTemplateID;

			this.LocationID = locationID;

			this.UnitID = unitID;

			this.DigestCode = digestCode;

			this.AnalysisCode = analysisCode;

			this.ElementSymbol = elementSymbol;

			this.ElementName = elementName;

			this.CurrentPage = currentPage;

			this.PageSize = pageSize;

			this.SortBy = sortBy;
		}

		public System.Nullable<System.Int32> JobTemplateElementID{get; set;}

		public System.Nullable<System.Int32> JobTemplateID{get; set;}

		public System.Nullable<System.Int32> LocationID{get; set;}

		public System.Nullable<System.Int32> UnitID{get; set;}

		public System.String DigestCode{get; set;}

		public System.String AnalysisCode{get; set;}

		public System.String ElementSymbol{get; set;}

		public System.String ElementName{get; set;}

		/// <summary>
		/// There is no range check on CurrentPage or PageSize here, so zero or negative values
		/// reach the command as given.
		/// </summary>
		public System.Nullable<System.Int32> CurrentPage{get; set;}

		public System.Nullable<System.Int32> PageSize{get; set;}

		public System.String SortBy{get; set;}
    }
}
