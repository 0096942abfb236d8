/*
 * Carries the search criteria for the precision-parameter search as one object, which the search
 * selection factory reads property by property. Every property is nullable or a string. The
 * constructor copies its fifteen arguments unchanged into the matching settable properties, so an
 * unset criterion is simply null. Paging and ordering travel alongside the filters in CurrentPage,
 * PageSize and SortBy.
 */
#region Using Directives

using Microsoft.Practices.EnterpriseLibrary.Data;


#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Search criteria for precision parameters.
	/// </summary>
	internal class GetPrecisionParameterSearchIdentity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetPrecisionParameterSearchIdentity"/> class.
		/// </summary>
		public GetPrecisionParameterSearchIdentity(long? precisionParameterID, string name, string caption, string fieldValue, int? dataType, int? entryType, int? listSource, string belongsTo, string recordID, bool? active, short? divisionID, int? locationID, int? currentPage, int? pageSize, string sortBy)
		{
		PrecisionParameterID = precisionParameterID;
		Name = name;
		Caption = caption;
		FieldValue = fieldValue;
		DataType = dataType;
		EntryType = entryType;
		ListSource = listSource;
		BelongsTo = belongsTo;
		RecordID = recordID;
		Active = active;
		DivisionID = divisionID;
		LocationID = locationID;
		// No range checks are made here, so zero or negative paging values are passed on exactly
		// as given.
		CurrentPage = currentPage;
		PageSize = pageSize;
		SortBy = sortBy;
		}

		public long? PrecisionParameterID { get; set; }
		public string Name { get; set; }
		public string Caption { get; set; }
		public string FieldValue { get; set; }
		public int? DataType { get; set; }
		public int? EntryType { get; set; }
		public int? ListSource { get; set; }
		public string BelongsTo { get; set; }
		public string RecordID { get; set; }
		public bool? Active { get; set; }
		public short? DivisionID { get; set; }
		public int? LocationID { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
