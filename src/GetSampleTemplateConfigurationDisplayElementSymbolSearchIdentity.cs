/*
 * Carries the search criteria, paging and sort settings that the element-symbol search selection
 * factory turns one-for-one into stored-procedure parameters. Every criterion is nullable. The
 * constructor copies each argument straight into its property without checks, so a null value is
 * passed on to the command unchanged.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
/// Identity class used to search for SampleTemplateConfigurationDisplayElementSymbol.
/// </summary>
	internal class GetSampleTemplateConfigurationDisplayElementSymbolSearchIdentity
	{
		/// <summary>
		/// The constructor does no validation. For example, a currentPage of 0 or a negative
		/// pageSize is stored exactly as given.
		/// </summary>
		public GetSampleTemplateConfigurationDisplayElementSymbolSearchIdentity(int? sampleTemplateConfigurationDisplayElementSymbolID, long? sampleTemplateConfigurationDisplayID, string elementSymbol, int? locationID, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
            this.SampleTemplateConfigurationDisplayElementSymbolID = sampleTemplateConfigurationDisplayElementSymbolID;
            this.SampleTemplateConfigurationDisplayID = sampleTemplateConfigurationDisplayID;
            this.ElementSymbol = elementSymbol;
            this.LocationID = locationID;
            this.Active = active;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
		    this.SortBy = sortBy;
		}

		public int? SampleTemplateConfigurationDisplayElementSymbolID
		{
			get; set;
		}
		public long? SampleTemplateConfigurationDisplayID
		{
			get; set;
		}
		public string ElementSymbol
		{
			get; set;
		}
		public int? LocationID
		{
			get; set;
		}
		public bool? Active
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
