/*
 * Carries the eleven search criteria from NameValueSetRepository.GetNameValueSetSearch to
 * GetNameValueSetSearchSelectionFactory, which sends each property as a stored procedure parameter
 * of matching name. It only holds values and does no checking.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class which represents required fields when getting from database a set of nameValueSet.
	/// </summary>
	internal class GetNameValueSetSearchIdentity
	{
		#region Constructors
		/// <summary>
		/// Each argument is copied to the property of the same name and nulls stay null. Callers
		/// must follow the argument order, which differs from the property order.
		/// </summary>
		public GetNameValueSetSearchIdentity (
        bool? active,
		int? locationID,
		int? flags,
		int? flagsOperator,
		int? nameValueSetTypeID,
		string nameValueSetName,
		string belongsTo,
		int? recordID,
		int? currentPage,
		int? pageSize,
		string sortBy)
        {
		Active = active;
			LocationID = locationID;
			NameValueSetTypeID = nameValueSetTypeID;
			NameValueSetName = nameValueSetName;
			Flags = flags;
			FlagsOperator = flagsOperator;
			BelongsTo = belongsTo;
			RecordID = recordID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
			}
			#endregion
			#region Properties
			public int? Flags { get; set; }
			public int? FlagsOperator { get; set; }
			public bool? Active { get; set; }
			public int? LocationID { get; set; }
			public int? NameValueSetTypeID { get; set; }
			public string NameValueSetName { get; set; }
			public string BelongsTo { get; set; }
			public int? RecordID { get; set; }
			public int? CurrentPage { get; set; }
			public int? PageSize { get; set; }
			public string SortBy { get; set; }
			#endregion
			}
			}
