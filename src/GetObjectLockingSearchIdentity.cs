using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Carries the search filters and paging values; nullable members let the caller leave a filter
	/// unset.
	/// </summary>
	internal class GetObjectLockingSearchIdentity
	{
		#region Constructors

		/// <summary>
		/// Overloaded constructor method to instantiate class and populate all properties
		/// </summary>
		/// <param name="belongsTo"></param>
		/// <param name="recordID"></param>
		/// <param name="programName"></param>
		/// <param name="isLocked"></param>
		/// <param name="lockedBy"></param>
		/// <param name="lockedOn"></param>
		/// <param name="currentPage"></param>
		/// <param name="pageSize"></param>
		/// <param name="sortBy"></param>
		public GetObjectLockingSearchIdentity(string belongsTo, long? recordID, string programName, bool? isLocked, string lockedBy, DateTime? lockedOn, int? currentPage, int? pageSize, string sortBy)
		{
			BelongsTo = belongsTo;
			RecordID = recordID;
			ProgramName = programName;
			IsLocked = isLocked;
			LockedBy = lockedBy;
			LockedOn = lockedOn;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		#endregion

		#region Properties

		public string BelongsTo { get; set; }

		public long? RecordID { get; set; }

		public string ProgramName { get; set; }

		public bool? IsLocked { get; set; }

		public string LockedBy { get; set; }

		public DateTime? LockedOn { get; set; }

		/// <summary>
		/// CurrentPage and PageSize are passed unchanged, so their numbering and range depend on
		/// the procedure.
		/// </summary>
		public int? CurrentPage { get; set; }

		public int? PageSize { get; set; }

		public string SortBy { get; set; }

		#endregion
	}
}
