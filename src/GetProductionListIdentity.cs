/*
 * Holds the criteria for a production list query as a single object filled by its constructor.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	public class GetProductionListIdentity
	{
		public int LocationID { get; set; }
		public short? DivisionID { get; set; }
		/// <summary>
		/// JobName and the other criteria below it are public fields rather than properties. Like
		/// the settable properties, they can still be reassigned after construction.
		/// </summary>
		public string JobName;
		public string ClientIDs;
		public string ProductionIDs;
		public string GradeIDs;
		public string JobStatus;
		public string LabSection;
		public bool IsTargetDate;
		public DateTime? TargetDateFrom;
		public DateTime? TargetDateTo;
		public string ClientSampleNo;
		public DateTime? JobReceivedDateFrom { get; set; }
		public DateTime? JobReceivedDateTo { get; set; }
		public string SortBy { get; set; }
		public string JobTypeIds;

		/// <summary>
		/// Copies each argument straight to its member without any check. If sortBy and jobTypeIds
		/// are omitted they stay null, and an unbounded date range is passed as null.
		/// </summary>
		public GetProductionListIdentity(int locationID, short? divisionID, string jobName, string clientIDs, string productionIDs, string gradeIDs, string jobStatus, string labSection, 
			bool isTargetDate, DateTime? targetDateFrom, DateTime? targetDateTo, string clientSampleNo, DateTime? jobReceivedDateFrom, DateTime? jobReceivedDateTo, string sortBy = null, string jobTypeIds = null)
		{
			LocationID = locationID;
			DivisionID = divisionID;
			JobName = jobName;
			ClientIDs = clientIDs;
			ProductionIDs = productionIDs;
			GradeIDs = gradeIDs;
			JobStatus = jobStatus;
			LabSection = labSection;
			IsTargetDate = isTargetDate;
			TargetDateFrom = targetDateFrom;
			TargetDateTo = targetDateTo;
			ClientSampleNo = clientSampleNo;
			JobReceivedDateFrom = jobReceivedDateFrom;
			JobReceivedDateTo = jobReceivedDateTo;
			SortBy = sortBy;
			JobTypeIds = jobTypeIds;
		}
	}
}
