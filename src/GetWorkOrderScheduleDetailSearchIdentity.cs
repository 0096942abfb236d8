/*
 * Carries every filter, paging and sorting value for one work order schedule detail search in a
 * single object, which the search command builder reads property by property into stored-procedure
 * parameters.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetWorkOrderScheduleDetailSearchIdentity
	{
		/// <summary>
		/// Parameters map one-to-one onto the properties, but the range bounds arrive as
		/// nextEventDateTo before nextEventDateFrom. Positional callers must therefore pass the
		/// upper bound first: passing (..., later, earlier, ...) sets NextEventDateTo to later and
		/// NextEventDateFrom to earlier.
		/// </summary>
		public GetWorkOrderScheduleDetailSearchIdentity(int? workOrderScheduleDetailID, string belongsTo, string recordID, bool? isDisabled, DateTime? isDisabledOn, string isDisabledBy, string taskCategory, decimal? cost, string taskToPerform, int? frequency, int? warningPeriod, int? gracePeriod, int? warningGracePeriod, string sendWarningEmail, DateTime? nextEventDate, string repetitionSetting, int? maxRuns, int? repetitionTypeID, bool? active, int? flags, DateTime? lastRunAt, DateTime? endDateTime, DateTime? startDateTime, DateTime? nextEventDateTo, DateTime? nextEventDateFrom, int? currentPage, int? pageSize, string sortBy)
		{
			WorkOrderScheduleDetailID = workOrderScheduleDetailID;
			BelongsTo = belongsTo;
			RecordID = recordID;
			IsDisabled = isDisabled;
			IsDisabledOn = isDisabledOn;
			IsDisabledBy = isDisabledBy;
			TaskCategory = taskCategory;
			Cost = cost;
			TaskToPerform = taskToPerform;
			Frequency = frequency;
			WarningPeriod = warningPeriod;
			GracePeriod = gracePeriod;
			WarningGracePeriod = warningGracePeriod;
			SendWarningEmail = sendWarningEmail;
			NextEventDate = nextEventDate;
			NextEventDateTo = nextEventDateTo;
			NextEventDateFrom = nextEventDateFrom;
			RepetitionSetting = repetitionSetting;
			MaxRuns = maxRuns;
			RepetitionTypeID = repetitionTypeID;
			Active = active;
			Flags = flags;
			LastRunAt = lastRunAt;
			EndDateTime = endDateTime;
			StartDateTime = startDateTime;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

	

		
		/// <summary>
		/// Every value type here is nullable and the strings may be null, so any criterion can be
		/// left unset; the builder passes each value, null included, straight to its parameter.
		/// </summary>
		public int? WorkOrderScheduleDetailID { get; set; }
		public string BelongsTo { get; set; }
		public string RecordID { get; set; }
		public bool? IsDisabled { get; set; }
		public DateTime? IsDisabledOn { get; set; }
		public string IsDisabledBy { get; set; }
		public string TaskCategory { get; set; }
		public decimal? Cost { get; set; }
		public string TaskToPerform { get; set; }
		public int? Frequency { get; set; }
		public int? WarningPeriod { get; set; }
		public int? GracePeriod { get; set; }
		public int? WarningGracePeriod { get; set; }
		public string SendWarningEmail { get; set; }
		public DateTime? NextEventDate { get; set; }
		/// <summary>
		/// Unlike the other criteria, these two bounds are never filled from a row by the row
		/// readers, which only read NextEventDate.
		/// </summary>
		public DateTime? NextEventDateTo { get; set; }
		public DateTime? NextEventDateFrom { get; set; }
		public string RepetitionSetting { get; set; }
		public int? MaxRuns { get; set; }
		public int? RepetitionTypeID { get; set; }
		public bool? Active { get; set; }
		public int? Flags { get; set; }
		public DateTime? LastRunAt { get; set; }
		public DateTime? EndDateTime { get; set; }
		public DateTime? StartDateTime { get; set; }
		/// <summary>
		/// Paging and sort values travel with the filters; nothing here checks that CurrentPage or
		/// PageSize are positive or that SortBy names a column.
		/// </summary>
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
