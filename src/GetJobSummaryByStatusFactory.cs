/*
 * Maps one row of the job-summary result set to a Job. Construct looks up each column by name,
 * skips any column that is NULL, and otherwise reads it with a getter that matches the property's
 * type, so a property whose column is NULL keeps the value new Job() gave it. The class keeps no
 * state between calls. The caller supplies a reader already positioned on a row and gets back a
 * new Job from each call.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobSummaryByStatusFactory : IDomainObjectFactory<Job>
	{
		#region Constructor

		/// <summary>
		/// The class has no fields, so one instance can be reused for every row of a result set.
		/// </summary>
		public GetJobSummaryByStatusFactory()
		{
		}
		#endregion

		#region IJobFactory Members

		/// <summary>
		/// Reads only the current row. The caller must already have moved the reader onto a row
		/// with Read(), and the positions of the columns are looked up again on every call.
		/// </summary>
		public Job Construct(IDataReader reader)
		{

			// Starting each row from a fresh Job means a NULL column leaves that property at the
			// Job's own default, never at a value carried over from an earlier row.
			Job job = new Job();

				// Each local below holds a column position, not a value, and has the name of the
				// Job property it fills. GetOrdinal throws if the result set lacks that column, so
				// every column named here must be returned, even when its value is NULL.
				int ClientID = reader.GetOrdinal("ClientID");
					if (!reader.IsDBNull(ClientID))
					{
						// GetInt32 expects a 32-bit integer column; a column of another width can
						// make the typed getter throw instead of converting.
						job.ClientID = reader.GetInt32(ClientID);
					}


				int ClientOrderNO = reader.GetOrdinal("ClientOrderNO");
					if (!reader.IsDBNull(ClientOrderNO))
					{
						job.ClientOrderNO = reader.GetString(ClientOrderNO);
					}


				int ConsignmentNote = reader.GetOrdinal("ConsignmentNote");
					if (!reader.IsDBNull(ConsignmentNote))
					{
						job.ConsignmentNote = reader.GetString(ConsignmentNote);
					}


				int CourierID = reader.GetOrdinal("CourierID");
					if (!reader.IsDBNull(CourierID))
					{
						job.CourierID = reader.GetInt32(CourierID);
					}


				int CreatedBy = reader.GetOrdinal("CreatedBy");
					if (!reader.IsDBNull(CreatedBy))
					{
						job.CreatedBy = reader.GetString(CreatedBy);
					}


				int CreatedOn = reader.GetOrdinal("CreatedOn");
					if (!reader.IsDBNull(CreatedOn))
					{
						// Dates are copied as the provider returns them, with no time-zone change.
						job.CreatedOn = reader.GetDateTime(CreatedOn);
					}


				int DateReceived = reader.GetOrdinal("DateReceived");
					if (!reader.IsDBNull(DateReceived))
					{
						job.DateReceived = reader.GetDateTime(DateReceived);
					}


				int DepartmentsID = reader.GetOrdinal("DepartmentsID");
					if (!reader.IsDBNull(DepartmentsID))
					{
						job.DepartmentsID = reader.GetInt32(DepartmentsID);
					}


				int EstimatedDaysToFinish = reader.GetOrdinal("EstimatedDaysToFinish");
					if (!reader.IsDBNull(EstimatedDaysToFinish))
					{
						job.EstimatedDaysToFinish = reader.GetInt32(EstimatedDaysToFinish);
					}


				int Fibrous = reader.GetOrdinal("Fibrous");
					if (!reader.IsDBNull(Fibrous))
					{
						// Boolean flags such as Fibrous are read with GetBoolean, so their columns
						// must come back as a boolean type and not as an integer.
						job.Fibrous = reader.GetBoolean(Fibrous);
					}


				int Flags = reader.GetOrdinal("Flags");
					if (!reader.IsDBNull(Flags))
					{
						// Flags is copied as a single integer; this factory does not split it into
						// separate bits.
						job.Flags = reader.GetInt32(Flags);
					}


				int JobDescription = reader.GetOrdinal("JobDescription");
					if (!reader.IsDBNull(JobDescription))
					{
						job.JobDescription = reader.GetString(JobDescription);
					}


				// JobID is read with GetInt64, so this column must be a 64-bit integer, while most
				// other IDs in this method are read as 32-bit.
				int JobID = reader.GetOrdinal("JobID");
					if (!reader.IsDBNull(JobID))
					{
						job.JobID = reader.GetInt64(JobID);
					}
				int JobPrefix = reader.GetOrdinal("JobPrefix");
					if (!reader.IsDBNull(JobPrefix))
					{
						job.JobPrefix = reader.GetString(JobPrefix);
					}


				int JobSuffix = reader.GetOrdinal("JobSuffix");
					if (!reader.IsDBNull(JobSuffix))
					{
						job.JobSuffix = reader.GetString(JobSuffix);
					}


				int JobTypeID = reader.GetOrdinal("JobTypeID");
					if (!reader.IsDBNull(JobTypeID))
					{
						job.JobTypeID = reader.GetInt32(JobTypeID);
					}


				int LastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
					if (!reader.IsDBNull(LastUpdatedBy))
					{
						job.LastUpdatedBy = reader.GetString(LastUpdatedBy);
					}


				int LastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
					if (!reader.IsDBNull(LastUpdatedOn))
					{
						job.LastUpdatedOn = reader.GetDateTime(LastUpdatedOn);
					}


				int LocationID = reader.GetOrdinal("LocationID");
					if (!reader.IsDBNull(LocationID))
					{
						job.LocationID = reader.GetInt32(LocationID);
					}


				int Project = reader.GetOrdinal("Project");
					if (!reader.IsDBNull(Project))
					{
						job.Project = reader.GetString(Project);
					}


				int SamplePrepTypeID = reader.GetOrdinal("SamplePrepTypeID");
					if (!reader.IsDBNull(SamplePrepTypeID))
					{
						job.SamplePrepTypeID = reader.GetInt32(SamplePrepTypeID);
					}


				int SampleTypeID = reader.GetOrdinal("SampleTypeID");
					if (!reader.IsDBNull(SampleTypeID))
					{
						job.SampleTypeID = reader.GetInt32(SampleTypeID);
					}


				int StatusID = reader.GetOrdinal("StatusID");
					if (!reader.IsDBNull(StatusID))
					{
						job.StatusID = reader.GetInt32(StatusID);
					}


				int TargetDaysToFinish = reader.GetOrdinal("TargetDaysToFinish");
					if (!reader.IsDBNull(TargetDaysToFinish))
					{
						job.TargetDaysToFinish = reader.GetInt32(TargetDaysToFinish);
					}


				int YardLocationID = reader.GetOrdinal("YardLocationID");
					if (!reader.IsDBNull(YardLocationID))
					{
						job.YardLocationID = reader.GetInt32(YardLocationID);
					}


				// The blank, standard, duplicate and split settings from here to
				// RandomSplitPerCycle are copied as plain integers with no range check, so zero or
				// negative values pass through unchanged.
				int ExtraBlankAt = reader.GetOrdinal("ExtraBlankAt");
					if (!reader.IsDBNull(ExtraBlankAt))
					{
						job.ExtraBlankAt = reader.GetInt32(ExtraBlankAt);
					}


				int BlankAtZero = reader.GetOrdinal("BlankAtZero");
					if (!reader.IsDBNull(BlankAtZero))
					{
						job.BlankAtZero = reader.GetBoolean(BlankAtZero);
					}


				int IsBlankFixed = reader.GetOrdinal("IsBlankFixed");
					if (!reader.IsDBNull(IsBlankFixed))
					{
						job.IsBlankFixed = reader.GetBoolean(IsBlankFixed);
					}


				int CycleSize = reader.GetOrdinal("CycleSize");
					if (!reader.IsDBNull(CycleSize))
					{
						job.CycleSize = reader.GetInt32(CycleSize);
					}


				int FixedStandardAt = reader.GetOrdinal("FixedStandardAt");
					if (!reader.IsDBNull(FixedStandardAt))
					{
						job.FixedStandardAt = reader.GetInt32(FixedStandardAt);
					}


				int RandomStandardPerCycle = reader.GetOrdinal("RandomStandardPerCycle");
					if (!reader.IsDBNull(RandomStandardPerCycle))
					{
						job.RandomStandardPerCycle = reader.GetInt32(RandomStandardPerCycle);
					}


				int FixedDuplicateAt = reader.GetOrdinal("FixedDuplicateAt");
					if (!reader.IsDBNull(FixedDuplicateAt))
					{
						job.FixedDuplicateAt = reader.GetInt32(FixedDuplicateAt);
					}


				int RandomDuplicatePerCycle = reader.GetOrdinal("RandomDuplicatePerCycle");
					if (!reader.IsDBNull(RandomDuplicatePerCycle))
					{
						job.RandomDuplicatePerCycle = reader.GetInt32(RandomDuplicatePerCycle);
					}


				int RandomSplitPerCycle = reader.GetOrdinal("RandomSplitPerCycle");
					if (!reader.IsDBNull(RandomSplitPerCycle))
					{
						job.RandomSplitPerCycle = reader.GetInt32(RandomSplitPerCycle);
					}


				int IncrementBetween = reader.GetOrdinal("IncrementBetween");
					if (!reader.IsDBNull(IncrementBetween))
					{
						job.IncrementBetween = reader.GetInt32(IncrementBetween);
					}


				int NumberInRanges = reader.GetOrdinal("NumberInRanges");
					if (!reader.IsDBNull(NumberInRanges))
					{
						// NumberInRanges is a boolean, unlike the integer counts around it.
						job.NumberInRanges = reader.GetBoolean(NumberInRanges);
					}


				int PriorityStatusID = reader.GetOrdinal("PriorityStatusID");
					if (!reader.IsDBNull(PriorityStatusID))
					{
						job.PriorityStatusID = reader.GetInt32(PriorityStatusID);
					}


				int SampleStatusID = reader.GetOrdinal("SampleStatusID");
					if (!reader.IsDBNull(SampleStatusID))
					{
						job.SampleStatusID = reader.GetInt32(SampleStatusID);
					}


				int TotalSamples = reader.GetOrdinal("TotalSamples");
					if (!reader.IsDBNull(TotalSamples))
					{
						job.TotalSamples = reader.GetInt32(TotalSamples);
					}


				// The column is named TotalMessage but it fills the property TotalMessages, so
				// renaming either side must keep this pairing.
				int TotalMessage = reader.GetOrdinal("TotalMessage");
					if (!reader.IsDBNull(TotalMessage))
					{
						job.TotalMessages = reader.GetInt32(TotalMessage);
					}
				
				
				int PrebookSummaryOrder = reader.GetOrdinal("PrebookSummaryOrder");
					if (!reader.IsDBNull(PrebookSummaryOrder))
					{
						job.PrebookSummaryOrder = reader.GetInt32(PrebookSummaryOrder);
					}
				
				
				int ParentJobID = reader.GetOrdinal("ParentJobID");
					if (!reader.IsDBNull(ParentJobID))
					{
						// ParentJobID is read as a 64-bit integer, the same width as JobID.
						job.ParentJobID = reader.GetInt64(ParentJobID);
					}
				
				
				int WorkflowID = reader.GetOrdinal("WorkflowID");
					if (!reader.IsDBNull(WorkflowID))
					{
						job.WorkflowID = reader.GetInt32(WorkflowID);
					}
				
				
				int JobName = reader.GetOrdinal("JobName");
					if (!reader.IsDBNull(JobName))
					{
						job.JobName = reader.GetString(JobName);
					}
				
				
				int ClientAddressID = reader.GetOrdinal("ClientAddressID");
					if (!reader.IsDBNull(ClientAddressID))
					{
						job.ClientAddressID = reader.GetInt32(ClientAddressID);
					}
				
				
				int ContractID = reader.GetOrdinal("ContractID");
					if (!reader.IsDBNull(ContractID))
					{
						job.ContractID = reader.GetInt32(ContractID);
					}
				
				
				int SiteID = reader.GetOrdinal("SiteID");
					if (!reader.IsDBNull(SiteID))
					{
						job.SiteID = reader.GetInt32(SiteID);
					}
				
				
				int GroupCount = reader.GetOrdinal("GroupCount");
					if (!reader.IsDBNull(GroupCount))
					{
						job.GroupCount = reader.GetInt32(GroupCount);
					}
				
				
				// The column SamplePrepPCComplete fills the property SamplePrepPcComplete; the
				// names differ in case, and the string must match the column as the query returns
				// it.
				int SamplePrepPCComplete = reader.GetOrdinal("SamplePrepPCComplete");
					if (!reader.IsDBNull(SamplePrepPCComplete))
					{
						job.SamplePrepPcComplete = reader.GetInt32(SamplePrepPCComplete);
					}
				
				
				int SamplePrepSizingComplete = reader.GetOrdinal("SamplePrepSizingComplete");
					if (!reader.IsDBNull(SamplePrepSizingComplete))
					{
						job.SamplePrepSizingComplete = reader.GetBoolean(SamplePrepSizingComplete);
					}
				
				
				int SamplePrepSizingPcReport = reader.GetOrdinal("SamplePrepSizingPcReport");
					if (!reader.IsDBNull(SamplePrepSizingPcReport))
					{
						// GetDecimal keeps the exact decimal value, unlike the tonnage and mass
						// fields below, which are converted to double.
						job.SamplePrepSizingPcReport = reader.GetDecimal(SamplePrepSizingPcReport);
					}
				
				
				int SamplePrepSizeSampleNo = reader.GetOrdinal("SamplePrepSizeSampleNo");
					if (!reader.IsDBNull(SamplePrepSizeSampleNo))
					{
						// SamplePrepSizeSampleNo is read with GetInt64, so it needs a 64-bit
						// column.
						job.SamplePrepSizeSampleNo = reader.GetInt64(SamplePrepSizeSampleNo);
					}
				
				
				int SamplePrepSizeDate = reader.GetOrdinal("SamplePrepSizeDate");
					if (!reader.IsDBNull(SamplePrepSizeDate))
					{
						job.SamplePrepSizeDate = reader.GetDateTime(SamplePrepSizeDate);
					}
				
				
				int BuyerID = reader.GetOrdinal("BuyerID");
					if (!reader.IsDBNull(BuyerID))
					{
						job.BuyerID = reader.GetInt32(BuyerID);
					}
				
				
				int AnalysisTonnage = reader.GetOrdinal("AnalysisTonnage");
					if (!reader.IsDBNull(AnalysisTonnage))
					{
						job.AnalysisTonnage = Convert.ToDouble(reader.GetValue(AnalysisTonnage));
					}
				
				
				int BusinessUnitName = reader.GetOrdinal("BusinessUnitName");
					if (!reader.IsDBNull(BusinessUnitName))
					{
						job.BusinessUnitName = reader.GetString(BusinessUnitName);
					}
				
				
				int CoalTypeID = reader.GetOrdinal("CoalTypeID");
					if (!reader.IsDBNull(CoalTypeID))
					{
						job.CoalTypeID = reader.GetInt32(CoalTypeID);
					}
				
				
				int CustomerRef = reader.GetOrdinal("CustomerRef");
					if (!reader.IsDBNull(CustomerRef))
					{
						job.CustomerRef = reader.GetString(CustomerRef);
					}
				
				
				int ExportCoalTypeID = reader.GetOrdinal("ExportCoalTypeID");
					if (!reader.IsDBNull(ExportCoalTypeID))
					{
						job.ExportCoalTypeID = reader.GetInt32(ExportCoalTypeID);
					}
				
				
				int LoadingStartDate = reader.GetOrdinal("LoadingStartDate");
					if (!reader.IsDBNull(LoadingStartDate))
					{
						job.LoadingStartDate = reader.GetDateTime(LoadingStartDate);
					}
				
				
				int LoadingFinishDate = reader.GetOrdinal("LoadingFinishDate");
					if (!reader.IsDBNull(LoadingFinishDate))
					{
						job.LoadingFinishDate = reader.GetDateTime(LoadingFinishDate);
					}
				
				
				int LoadPortID = reader.GetOrdinal("LoadPortID");
					if (!reader.IsDBNull(LoadPortID))
					{
						job.LoadPortID = reader.GetInt32(LoadPortID);
					}
				
				
				int LotSize = reader.GetOrdinal("LotSize");
					if (!reader.IsDBNull(LotSize))
					{
						// LotSize uses the same conversion; a decimal with more significant digits
						// than a double holds is rounded.
						job.LotSize = Convert.ToDouble(reader.GetValue(LotSize));
					}
				
				
				int CompositeMass = reader.GetOrdinal("CompositeMass");
					if (!reader.IsDBNull(CompositeMass))
					{
						// CompositeMass is converted the same way. A string value would be parsed
						// with the current culture rather than the invariant one.
						job.CompositeMass = Convert.ToDouble(reader.GetValue(CompositeMass));
					}
				
				
				int NumberOfLots = reader.GetOrdinal("NumberOfLots");
					if (!reader.IsDBNull(NumberOfLots))
					{
						job.NumberOfLots = reader.GetInt32(NumberOfLots);
					}
				
				
				int BerthID = reader.GetOrdinal("BerthID");
					if (!reader.IsDBNull(BerthID))
					{
						job.BerthID = reader.GetInt32(BerthID);
					}
				
				
				int RemnantTon = reader.GetOrdinal("RemnantTon");
					if (!reader.IsDBNull(RemnantTon))
					{
						// RemnantTon uses the same double conversion.
						job.RemnantTon = Convert.ToDouble(reader.GetValue(RemnantTon));
					}
				
				
				int TaskCode = reader.GetOrdinal("TaskCode");
					if (!reader.IsDBNull(TaskCode))
					{
						job.TaskCode = reader.GetString(TaskCode);
					}
				
				
				int TurnAroundTime = reader.GetOrdinal("TurnAroundTime");
					if (!reader.IsDBNull(TurnAroundTime))
					{
						job.TurnAroundTime = reader.GetInt32(TurnAroundTime);
					}
				
				
				int VesselName = reader.GetOrdinal("VesselName");
					if (!reader.IsDBNull(VesselName))
					{
						job.VesselName = reader.GetString(VesselName);
					}
				
				
				int VesselTonnage = reader.GetOrdinal("VesselTonnage");
					if (!reader.IsDBNull(VesselTonnage))
					{
						// VesselTonnage uses the same double conversion.
						job.VesselTonnage = Convert.ToDouble(reader.GetValue(VesselTonnage));
					}
				
				
				int WorkTypeID = reader.GetOrdinal("WorkTypeID");
					if (!reader.IsDBNull(WorkTypeID))
					{
						job.WorkTypeID = reader.GetInt32(WorkTypeID);
					}
				
				
				int ZigProductCode = reader.GetOrdinal("ZigProductCode");
					if (!reader.IsDBNull(ZigProductCode))
					{
						job.ZigProductCode = reader.GetString(ZigProductCode);
					}
				
				
				int ZigContractNo = reader.GetOrdinal("ZigContractNo");
					if (!reader.IsDBNull(ZigContractNo))
					{
						job.ZigContractNo = reader.GetString(ZigContractNo);
					}
				
				
				int ClientContact = reader.GetOrdinal("ClientContact");
					if (!reader.IsDBNull(ClientContact))
					{
						job.ClientContact = reader.GetString(ClientContact);
					}
				
				
				int CoreDiameter = reader.GetOrdinal("CoreDiameter");
					if (!reader.IsDBNull(CoreDiameter))
					{
						// CoreDiameter stays decimal through GetDecimal rather than being
						// converted.
						job.CoreDiameter = reader.GetDecimal(CoreDiameter);
					}
				
				
				int DivisionID = reader.GetOrdinal("DivisionID");
					if (!reader.IsDBNull(DivisionID))
					{
						// DivisionID is read with GetInt16, so a 16-bit column is needed; a wider
						// integer column can make the typed getter throw.
						job.DivisionID = reader.GetInt16(DivisionID);
					}
				
				
				int JobTemplate = reader.GetOrdinal("JobTemplate");
					if (!reader.IsDBNull(JobTemplate))
					{
						job.JobTemplate = reader.GetString(JobTemplate);
					}

				// This is reached only after every lookup and read has succeeded, so a missing
				// column or type mismatch throws out of Construct and no partial Job reaches the
				// caller.
				return job;
		}

		#endregion
	}
}
