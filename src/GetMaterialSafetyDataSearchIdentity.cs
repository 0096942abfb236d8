using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// GetMaterialSafetyDataSearch identity.
	/// </summary>
	internal class GetMaterialSafetyDataSearchIdentity
	{
		/// <summary>
		/// Create a GetMaterialSafetyDataSearchIdentity instance.
		/// </summary>
		/// <param name="materialSafetyDataID">The MaterialSafetyDataID.</param>
		/// <param name="locationID">The LocationID.</param>
		/// <param name="divisionID">The DivisionID.</param>
		/// <param name="belongsTo">The BelongsTo.</param>
		/// <param name="recordID">The RecordID.</param>
		/// <param name="flags">The Flags.</param>
		/// <param name="active">The Active.</param>
		/// <param name="description">The Description.</param>
		/// <param name="uNNumber">The UNNumber.</param>
		/// <param name="currentPage">The CurrentPage.</param>
		/// <param name="pageSize">The PageSize.</param>
		/// <param name="sortBy">The SortBy.</param>
		public GetMaterialSafetyDataSearchIdentity(Int32? materialSafetyDataID, Int32? locationID, Int16? divisionID, String belongsTo, String recordID, Int32? flags, Boolean? active, String description, String uNNumber, Int32? currentPage, Int32? pageSize, String sortBy)
		{
			// Stored as given, with no checks; paging values such as zero or negative numbers are
			// left to the procedure.
			this.MaterialSafetyDataID = materialSafetyDataID;
			this.LocationID = locationID;
			this.DivisionID = divisionID;
			this.BelongsTo = belongsTo;
			this.RecordID = recordID;
			this.Flags = flags;
			this.Active = active;
			this.Description = description;
			this.UNNumber = uNNumber;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}
		/// <summary>
		/// MaterialSafetyDataID.
		/// </summary>
		public Int32? MaterialSafetyDataID {get; set;}
		/// <summary>
		/// LocationID.
		/// </summary>
		public Int32? LocationID {get; set;}
		/// <summary>
		/// DivisionID.
		/// </summary>
		public Int16? DivisionID {get; set;}
		/// <summary>
		/// BelongsTo.
		/// </summary>
		public String BelongsTo {get; set;}
		/// <summary>
		/// RecordID.
		/// </summary>
		public String RecordID {get; set;}
		/// <summary>
		/// Flags.
		/// </summary>
		public Int32? Flags {get; set;}
		/// <summary>
		/// Active.
		/// </summary>
		public Boolean? Active {get; set;}
		/// <summary>
		/// Description.
		/// </summary>
		public String Description {get; set;}
		/// <summary>
		/// UNNumber.
		/// </summary>
		public String UNNumber {get; set;}
		/// <summary>
		/// Current page.
		/// </summary>
		public Int32? CurrentPage {get; set;}
		/// <summary>
		/// Page size.
		/// </summary>
		public Int32? PageSize {get; set;}
		/// <summary>
		/// SortBy.
		/// </summary>
		public String SortBy {get; set;}
	}
}
