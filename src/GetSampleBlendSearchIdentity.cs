/*
 * Holds the fourteen optional search values that GetSampleBlendSearchSelectionFactory turns into
 * stored procedure parameters; each is set by the constructor and can be changed afterwards.
 */
using System;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSampleBlendSearchIdentity
	{

		/// <summary>
		/// Copies each argument into the property of the same name without checking it. Nullable
		/// value types and strings let any criterion, including the paging values, be left null.
		/// </summary>
		public GetSampleBlendSearchIdentity(long? sampleID, string component, string quantity, int? unitID, DateTime? dateSampled, string extraInfo, int? flags, DateTime? createdOn, string createdBy, DateTime? lastUpdatedOn, string lastUpdatedBy, int? currentPage, int? pageSize, string sortBy)
		{
			this.SampleID = sampleID;
			this.Component = component;
			this.Quantity = quantity;
			this.UnitID = unitID;
			this.DateSampled = dateSampled;
			this.ExtraInfo = extraInfo;
			this.Flags = flags;
			this.CreatedOn = createdOn;
			this.CreatedBy = createdBy;
			this.LastUpdatedOn = lastUpdatedOn;
			this.LastUpdatedBy = lastUpdatedBy;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		public long? SampleID { get; set; }

		public string Component { get; set; }

		public string Quantity { get; set; }

		public int? UnitID { get; set; }

		public DateTime? DateSampled { get; set; }

		public string ExtraInfo { get; set; }

		public int? Flags { get; set; }

		public DateTime? CreatedOn { get; set; }

		public string CreatedBy { get; set; }

		public DateTime? LastUpdatedOn { get; set; }

		public string LastUpdatedBy { get; set; }

		/// <summary>
		/// CurrentPage, PageSize and SortBy are not columns read by the SampleBlend factories, but
		/// they are passed to the procedure the same way as the criteria.
		/// </summary>
		public int? CurrentPage { get; set; }

		public int? PageSize { get; set; }

		public string SortBy { get; set; }
	}
}
