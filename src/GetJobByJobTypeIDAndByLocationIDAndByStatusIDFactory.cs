/*
 * Construct turns the current row of a data reader into a new Job, copying one named column at a
 * time into the property of the same or similar name. It never calls Read, Close or Dispose, so
 * the caller must position the reader on a row first and keeps ownership of it afterwards. Every
 * block follows one pattern: look up the column's ordinal, skip it if the value is DBNull,
 * otherwise read it with a typed getter. A skipped column leaves the property at whatever value
 * new Job() gave it, so a NULL in the database is never written as zero, false or an empty string.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class to construct Job objects from a data reader.
	/// </summary>
	internal sealed class GetJobByJobTypeIDAndByLocationIDAndByStatusIDFactory : IDomainObjectFactory<Job>
	{
		/// <summary>
		/// Constructs a new object from the data provided by the IDataReader.
		/// </summary>
		/// <param name="reader">The data reader containing data with which to construct a Job object.</param>
		///        
		public Job Construct(IDataReader reader)
		{
			// create an instance of Job
			Job job = new Job();

			// populate Job with the provided data, checking for nulls
			int ordinal;
		    // GetOrdinal resolves the column name on every call, for every row, and the one
		    // ordinal variable is reassigned before each use, so the blocks can be reordered
		    // freely; a column missing from the result set throws IndexOutOfRangeException, which
		    // means the query must return every column named in this method, even ones that are
		    // always NULL.
		    ordinal = reader.GetOrdinal("ClientID");
					// The DBNull test must come before the typed getter, because GetInt32,
					// GetString and the rest throw on a NULL value instead of returning a default.
					if (!reader.IsDBNull(ordinal))
		{
						// GetInt32 does no conversion: the column has to be a 32-bit int, and a
						// bigint or smallint column here would throw InvalidCastException rather
						// than be narrowed or widened.
						job.ClientID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ClientOrderNO");
					if (!reader.IsDBNull(ordinal))
		{
						// An empty string in the column is copied as an empty string; only a NULL
						// leaves the property untouched, so the two cases stay distinguishable.
						job.ClientOrderNO = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ConsignmentNote");
					if (!reader.IsDBNull(ordinal))
		{
						job.ConsignmentNote = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("CourierID");
					if (!reader.IsDBNull(ordinal))
		{
						job.CourierID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("CreatedBy");
					if (!reader.IsDBNull(ordinal))
		{
						job.CreatedBy = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("CreatedOn");
					if (!reader.IsDBNull(ordinal))
		{
						// GetDateTime needs a date/time column type; the value is copied exactly
						// as the reader returns it, with no time zone adjustment made here.
						job.CreatedOn = reader.GetDateTime(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("DateReceived");
					if (!reader.IsDBNull(ordinal))
		{
						job.DateReceived = reader.GetDateTime(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("DepartmentsID");
					if (!reader.IsDBNull(ordinal))
		{
						job.DepartmentsID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("EstimatedDaysToFinish");
					if (!reader.IsDBNull(ordinal))
		{
						job.EstimatedDaysToFinish = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("Fibrous");
					if (!reader.IsDBNull(ordinal))
		{
						// GetBoolean expects a bit column; a NULL is not turned into false, the
						// property just keeps its initial value.
						job.Fibrous = reader.GetBoolean(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("Flags");
					if (!reader.IsDBNull(ordinal))
		{
						// Flags is copied as one whole integer; no individual bits are tested or
						// split apart here.
						job.Flags = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("JobDescription");
					if (!reader.IsDBNull(ordinal))
		{
						job.JobDescription = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("JobID");
					if (!reader.IsDBNull(ordinal))
		{
						// JobID is read with GetInt64, so its column must be bigint; reading it
						// with GetInt32 would throw even for small values such as 42.
						job.JobID = reader.GetInt64(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("JobPrefix");
					if (!reader.IsDBNull(ordinal))
		{
						job.JobPrefix = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("JobSuffix");
					if (!reader.IsDBNull(ordinal))
		{
						job.JobSuffix = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("JobTypeID");
					if (!reader.IsDBNull(ordinal))
		{
						job.JobTypeID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("LastUpdatedBy");
					if (!reader.IsDBNull(ordinal))
		{
						job.LastUpdatedBy = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("LastUpdatedOn");
					if (!reader.IsDBNull(ordinal))
		{
						job.LastUpdatedOn = reader.GetDateTime(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("LocationID");
					if (!reader.IsDBNull(ordinal))
		{
						job.LocationID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("Project");
					if (!reader.IsDBNull(ordinal))
		{
						job.Project = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("SamplePrepTypeID");
					if (!reader.IsDBNull(ordinal))
		{
						job.SamplePrepTypeID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("SampleTypeID");
					if (!reader.IsDBNull(ordinal))
		{
						job.SampleTypeID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("StatusID");
					if (!reader.IsDBNull(ordinal))
		{
						job.StatusID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("TargetDaysToFinish");
					if (!reader.IsDBNull(ordinal))
		{
						job.TargetDaysToFinish = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("YardLocationID");
					if (!reader.IsDBNull(ordinal))
		{
						job.YardLocationID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ExtraBlankAt");
					if (!reader.IsDBNull(ordinal))
		{
						job.ExtraBlankAt = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("BlankAtZero");
					if (!reader.IsDBNull(ordinal))
		{
						// BlankAtZero, IsBlankFixed and the cycle settings that follow are each
						// copied independently; no rule linking them, such as a fixed position
						// lying inside CycleSize, is checked here.
						job.BlankAtZero = reader.GetBoolean(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("IsBlankFixed");
					if (!reader.IsDBNull(ordinal))
		{
						job.IsBlankFixed = reader.GetBoolean(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("CycleSize");
					if (!reader.IsDBNull(ordinal))
		{
						job.CycleSize = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("FixedStandardAt");
					if (!reader.IsDBNull(ordinal))
		{
						job.FixedStandardAt = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("RandomStandardPerCycle");
					if (!reader.IsDBNull(ordinal))
		{
						job.RandomStandardPerCycle = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("FixedDuplicateAt");
					if (!reader.IsDBNull(ordinal))
		{
						job.FixedDuplicateAt = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("RandomDuplicatePerCycle");
					if (!reader.IsDBNull(ordinal))
		{
						job.RandomDuplicatePerCycle = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("RandomSplitPerCycle");
					if (!reader.IsDBNull(ordinal))
		{
						job.RandomSplitPerCycle = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("IncrementBetween");
					if (!reader.IsDBNull(ordinal))
		{
						job.IncrementBetween = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("NumberInRanges");
					if (!reader.IsDBNull(ordinal))
		{
						job.NumberInRanges = reader.GetBoolean(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("PriorityStatusID");
					if (!reader.IsDBNull(ordinal))
		{
						job.PriorityStatusID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("SampleStatusID");
					if (!reader.IsDBNull(ordinal))
		{
						job.SampleStatusID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("PrebookSummaryOrder");
					if (!reader.IsDBNull(ordinal))
		{
						job.PrebookSummaryOrder = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ParentJobID");
					if (!reader.IsDBNull(ordinal))
		{
						// ParentJobID uses the same 64-bit read as JobID, so the two values have
						// the same type and compare directly.
						job.ParentJobID = reader.GetInt64(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("WorkflowID");
					if (!reader.IsDBNull(ordinal))
		{
						job.WorkflowID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("JobName");
					if (!reader.IsDBNull(ordinal))
		{
						job.JobName = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ClientAddressID");
					if (!reader.IsDBNull(ordinal))
		{
						job.ClientAddressID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ContractID");
					if (!reader.IsDBNull(ordinal))
		{
						job.ContractID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("SiteID");
					if (!reader.IsDBNull(ordinal))
		{
						job.SiteID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("GroupCount");
					if (!reader.IsDBNull(ordinal))
		{
						job.GroupCount = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("LockedBy");
					if (!reader.IsDBNull(ordinal))
		{
						// LockedBy, LockedOn and IsLocked are read separately, each with its own
						// NULL check, so the Job ends up with exactly the combination stored in
						// the row, whether or not the three agree.
						job.LockedBy = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("LockedOn");
					if (!reader.IsDBNull(ordinal))
		{
						job.LockedOn = reader.GetDateTime(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("IsLocked");
					if (!reader.IsDBNull(ordinal))
		{
						job.IsLocked = reader.GetBoolean(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("SamplePrepPCComplete");
					if (!reader.IsDBNull(ordinal))
		{
						// The column name is SamplePrepPCComplete while the property is
						// SamplePrepPcComplete; the string here is what must match the result set,
						// so renaming the property does not change the column looked up.
						job.SamplePrepPcComplete = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("SamplePrepSizingComplete");
					if (!reader.IsDBNull(ordinal))
		{
						job.SamplePrepSizingComplete = reader.GetBoolean(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("SamplePrepSizingPcReport");
					if (!reader.IsDBNull(ordinal))
		{
						job.SamplePrepSizingPcReport = reader.GetDecimal(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("SamplePrepSizeSampleNo");
					if (!reader.IsDBNull(ordinal))
		{
						// SamplePrepSizeSampleNo is another 64-bit read and needs a bigint column.
						job.SamplePrepSizeSampleNo = reader.GetInt64(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("SamplePrepSizeDate");
					if (!reader.IsDBNull(ordinal))
		{
						job.SamplePrepSizeDate = reader.GetDateTime(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("DateFinished");
					if (!reader.IsDBNull(ordinal))
		{
						job.DateFinished = reader.GetDateTime(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("PrepFinishedDate");
					if (!reader.IsDBNull(ordinal))
		{
						job.PrepFinishedDate = reader.GetDateTime(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ProductionListPriority");
					if (!reader.IsDBNull(ordinal))
		{
						job.ProductionListPriority = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("WebSubmissionID");
					if (!reader.IsDBNull(ordinal))
		{
						job.WebSubmissionID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("BuyerID");
					if (!reader.IsDBNull(ordinal))
		{
						job.BuyerID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("AnalysisTonnage");
					if (!reader.IsDBNull(ordinal))
		{
						job.AnalysisTonnage = Convert.ToDouble(reader.GetValue(ordinal));
					}
			
		    ordinal = reader.GetOrdinal("BusinessUnitName");
					if (!reader.IsDBNull(ordinal))
		{
						job.BusinessUnitName = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("CoalTypeID");
					if (!reader.IsDBNull(ordinal))
		{
						job.CoalTypeID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("CustomerRef");
					if (!reader.IsDBNull(ordinal))
		{
						job.CustomerRef = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ExportCoalTypeID");
					if (!reader.IsDBNull(ordinal))
		{
						job.ExportCoalTypeID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("LoadingStartDate");
					if (!reader.IsDBNull(ordinal))
		{
						job.LoadingStartDate = reader.GetDateTime(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("LoadingFinishDate");
					if (!reader.IsDBNull(ordinal))
		{
						job.LoadingFinishDate = reader.GetDateTime(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("LoadPortID");
					if (!reader.IsDBNull(ordinal))
		{
						job.LoadPortID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("LotSize");
					if (!reader.IsDBNull(ordinal))
		{
						job.LotSize = Convert.ToDouble(reader.GetValue(ordinal));
					}
			
		    ordinal = reader.GetOrdinal("CompositeMass");
					if (!reader.IsDBNull(ordinal))
		{
						job.CompositeMass = Convert.ToDouble(reader.GetValue(ordinal));
					}
			
		    ordinal = reader.GetOrdinal("NumberOfLots");
					if (!reader.IsDBNull(ordinal))
		{
						job.NumberOfLots = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("BerthID");
					if (!reader.IsDBNull(ordinal))
		{
						job.BerthID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("RemnantTon");
					if (!reader.IsDBNull(ordinal))
		{
						job.RemnantTon = Convert.ToDouble(reader.GetValue(ordinal));
					}
			
		    ordinal = reader.GetOrdinal("TaskCode");
					if (!reader.IsDBNull(ordinal))
		{
						job.TaskCode = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("TurnAroundTime");
					if (!reader.IsDBNull(ordinal))
		{
						job.TurnAroundTime = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("VesselName");
					if (!reader.IsDBNull(ordinal))
		{
						job.VesselName = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("VesselTonnage");
					if (!reader.IsDBNull(ordinal))
		{
						job.VesselTonnage = Convert.ToDouble(reader.GetValue(ordinal));
					}
			
		    ordinal = reader.GetOrdinal("WorkTypeID");
					if (!reader.IsDBNull(ordinal))
		{
						job.WorkTypeID = reader.GetInt32(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ZigProductCode");
					if (!reader.IsDBNull(ordinal))
		{
						job.ZigProductCode = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ZigContractNo");
					if (!reader.IsDBNull(ordinal))
		{
						job.ZigContractNo = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("ClientContact");
					if (!reader.IsDBNull(ordinal))
		{
						job.ClientContact = reader.GetString(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("CoreDiameter");
					if (!reader.IsDBNull(ordinal))
		{
						// CoreDiameter is read with GetDecimal, so here, unlike the tonnage
						// columns, only a decimal or numeric column is accepted.
						job.CoreDiameter = reader.GetDecimal(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("DivisionID");
					if (!reader.IsDBNull(ordinal))
		{
						// DivisionID is read with GetInt16, so its column must be smallint; an int
						// column would throw InvalidCastException even when the value fits in 16
						// bits.
						job.DivisionID = reader.GetInt16(ordinal);
					}
			
		    ordinal = reader.GetOrdinal("JobTemplate");
					if (!reader.IsDBNull(ordinal))
		{
						job.JobTemplate = reader.GetString(ordinal);
					}
			
			// Every column has been looked up by the time this line is reached, so a Job is
			// returned only when all the expected columns exist; the reader is left on the same
			// row for the caller to advance.
			return job;
		}
	}
}
