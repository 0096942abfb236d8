/*
 * Builds one Job from the row the data reader is currently on, copying each named column into the
 * Job property of the same name. The caller must already have moved the reader onto a row.
 * Construct neither calls Read nor closes the reader, so a caller can call it once per row inside
 * its own read loop. Each column is looked up by name and skipped when it holds NULL. Otherwise it
 * is read with a getter that matches the property's type. The result set must therefore contain
 * every listed column, even when the value is NULL.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps rows to Job objects under the IDomainObjectFactory&lt;Job&gt; contract. It has no
    /// fields, so a single instance can build objects for every row of a result.
    /// </summary>
    internal class GetJobByJobTrackingProcessIDAndStatusIDFactory : IDomainObjectFactory<Job>
    {
        /// <summary>
        /// Returns a new Job on each call, filled in a fixed column order. If a listed column is
        /// missing from the result, GetOrdinal throws partway through, so a partly filled Job is
        /// never returned.
        /// </summary>
        public Job Construct(IDataReader reader)
        {
            // Starts from a freshly constructed Job, so any property whose column is NULL keeps
            // whatever value a new Job gives it.
            Job domainObject = new Job();
            {
                // Each column has its own brace block so the local ordinal can be declared again
                // in the next block. The ordinal is looked up once and then used for both the NULL
                // test and the read.
                int ordinal = reader.GetOrdinal("RCount");
                // The NULL test has to come before the typed getter, because the typed getters do
                // not accept DBNull and would throw on it.
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.RCount = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ClientID");
                if (!reader.IsDBNull(ordinal))
                {
                    // ClientID is copied as a plain 32-bit integer. Whether the client exists is
                    // not checked here.
                    domainObject.ClientID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ClientOrderNO");
                if (!reader.IsDBNull(ordinal))
                {
                    // GetString returns the text as stored, so an empty string stays empty. Only
                    // SQL NULL leaves ClientOrderNO untouched.
                    domainObject.ClientOrderNO = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ConsignmentNote");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.ConsignmentNote = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CourierID");
                if (!reader.IsDBNull(ordinal))
                {
                    // CourierID follows the same 32-bit pattern. A NULL courier simply leaves the
                    // property as a new Job has it.
                    domainObject.CourierID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(ordinal))
                {
                    // CreatedBy is taken verbatim as text. No trimming or case change is applied.
                    domainObject.CreatedBy = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(ordinal))
                {
                    // CreatedOn is copied as the provider returns it. No time-zone conversion is
                    // applied here, and the same holds for every DateTime read below.
                    domainObject.CreatedOn = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("DateReceived");
                if (!reader.IsDBNull(ordinal))
                {
                    // DateReceived and CreatedOn are filled independently, so nothing here checks
                    // their order.
                    domainObject.DateReceived = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("DepartmentsID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.DepartmentsID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("EstimatedDaysToFinish");
                if (!reader.IsDBNull(ordinal))
                {
                    // EstimatedDaysToFinish is read as an integer with no range check. Zero or
                    // negative values pass through unchanged.
                    domainObject.EstimatedDaysToFinish = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("Fibrous");
                if (!reader.IsDBNull(ordinal))
                {
                    // Fibrous uses GetBoolean, so the column must hold a boolean or bit value. A
                    // NULL leaves the property as a new Job has it, which is not necessarily
                    // false.
                    domainObject.Fibrous = reader.GetBoolean(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(ordinal))
                {
                    // Flags is copied as one whole integer. This mapper does not interpret any of
                    // its individual bits.
                    domainObject.Flags = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("JobDescription");
                if (!reader.IsDBNull(ordinal))
                {
                    // JobDescription is read as text. Length limits depend on the column, not this
                    // code.
                    domainObject.JobDescription = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("JobID");
                if (!reader.IsDBNull(ordinal))
                {
                    // JobID is read with GetInt64, so its column must be a 64-bit integer.
                    // ParentJobID and SamplePrepSizeSampleNo are the other 64-bit reads in this
                    // method.
                    domainObject.JobID = reader.GetInt64(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("JobPrefix");
                if (!reader.IsDBNull(ordinal))
                {
                    // JobPrefix and JobSuffix below are stored separately. They are not joined
                    // into a job number here.
                    domainObject.JobPrefix = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("JobSuffix");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.JobSuffix = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("JobTypeID");
                if (!reader.IsDBNull(ordinal))
                {
                    // JobTypeID is a 32-bit integer read. The matching type row is not fetched
                    // here.
                    domainObject.JobTypeID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.LastUpdatedBy = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(ordinal))
                {
                    // LastUpdatedOn and LastUpdatedBy are filled independently, so a row can set
                    // one without the other.
                    domainObject.LastUpdatedOn = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LocationID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.LocationID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("Project");
                if (!reader.IsDBNull(ordinal))
                {
                    // Project is plain text and may be an empty string distinct from NULL.
                    domainObject.Project = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("SamplePrepTypeID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.SamplePrepTypeID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("SampleTypeID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.SampleTypeID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("StatusID");
                if (!reader.IsDBNull(ordinal))
                {
                    // StatusID is whatever status column the row returns, read like the other
                    // 32-bit IDs.
                    domainObject.StatusID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("TargetDaysToFinish");
                if (!reader.IsDBNull(ordinal))
                {
                    // TargetDaysToFinish, like EstimatedDaysToFinish, is read with no range check.
                    domainObject.TargetDaysToFinish = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("YardLocationID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.YardLocationID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ExtraBlankAt");
                if (!reader.IsDBNull(ordinal))
                {
                    // ExtraBlankAt through NumberInRanges are read as plain integers and flags
                    // with no range checks. For example, a CycleSize of 0 or a negative
                    // FixedStandardAt reaches the Job unchanged.
                    domainObject.ExtraBlankAt = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("BlankAtZero");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.BlankAtZero = reader.GetBoolean(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("IsBlankFixed");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.IsBlankFixed = reader.GetBoolean(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CycleSize");
                if (!reader.IsDBNull(ordinal))
                {
                    // CycleSize is copied raw. Any later division by it is not guarded here.
                    domainObject.CycleSize = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("FixedStandardAt");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.FixedStandardAt = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("RandomStandardPerCycle");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.RandomStandardPerCycle = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("FixedDuplicateAt");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.FixedDuplicateAt = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("RandomDuplicatePerCycle");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.RandomDuplicatePerCycle = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("RandomSplitPerCycle");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.RandomSplitPerCycle = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("IncrementBetween");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.IncrementBetween = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("NumberInRanges");
                if (!reader.IsDBNull(ordinal))
                {
                    // NumberInRanges is the last boolean of this group. It must be a boolean or
                    // bit column like Fibrous.
                    domainObject.NumberInRanges = reader.GetBoolean(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("PriorityStatusID");
                if (!reader.IsDBNull(ordinal))
                {
                    // PriorityStatusID and SampleStatusID below are separate 32-bit columns from
                    // StatusID.
                    domainObject.PriorityStatusID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("SampleStatusID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.SampleStatusID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("PrebookSummaryOrder");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.PrebookSummaryOrder = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ParentJobID");
                if (!reader.IsDBNull(ordinal))
                {
                    // ParentJobID uses GetInt64, the same width as JobID. A NULL value leaves the
                    // property as a new Job has it.
                    domainObject.ParentJobID = reader.GetInt64(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("WorkflowID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.WorkflowID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("JobName");
                if (!reader.IsDBNull(ordinal))
                {
                    // JobName is separate text from JobDescription. Neither one is derived from
                    // the other here.
                    domainObject.JobName = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ClientAddressID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.ClientAddressID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ContractID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.ContractID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("SiteID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.SiteID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("GroupCount");
                if (!reader.IsDBNull(ordinal))
                {
                    // GroupCount is copied as returned by the query. It is not recounted here.
                    domainObject.GroupCount = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LockedBy");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.LockedBy = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LockedOn");
                if (!reader.IsDBNull(ordinal))
                {
                    // LockedOn, LockedBy and IsLocked are each filled on their own. If the columns
                    // disagree, a Job can have IsLocked true but no LockedBy, or the reverse.
                    domainObject.LockedOn = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("IsLocked");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.IsLocked = reader.GetBoolean(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("SchemeID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.SchemeID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("SamplePrepPcComplete");
                if (!reader.IsDBNull(ordinal))
                {
                    // SamplePrepPcComplete is read as a whole integer, so it carries no fractional
                    // part.
                    domainObject.SamplePrepPcComplete = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("SamplePrepSizingComplete");
                if (!reader.IsDBNull(ordinal))
                {
                    // SamplePrepSizingComplete is a boolean, independent of the percentage read
                    // just above.
                    domainObject.SamplePrepSizingComplete = reader.GetBoolean(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("SamplePrepSizingPcReport");
                if (!reader.IsDBNull(ordinal))
                {
                    // SamplePrepSizingPcReport uses GetDecimal, which keeps the exact decimal
                    // value. CoreDiameter below is read the same way.
                    domainObject.SamplePrepSizingPcReport = reader.GetDecimal(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("SamplePrepSizeSampleNo");
                if (!reader.IsDBNull(ordinal))
                {
                    // SamplePrepSizeSampleNo is one of the 64-bit reads and needs a 64-bit integer
                    // column.
                    domainObject.SamplePrepSizeSampleNo = reader.GetInt64(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("SamplePrepSizeDate");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.SamplePrepSizeDate = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("DateFinished");
                if (!reader.IsDBNull(ordinal))
                {
                    // DateFinished and PrepFinishedDate are read independently, with no ordering
                    // check against DateReceived.
                    domainObject.DateFinished = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("PrepFinishedDate");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.PrepFinishedDate = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ProductionListPriority");
                if (!reader.IsDBNull(ordinal))
                {
                    // ProductionListPriority is a raw 32-bit value. No ordering is applied here.
                    domainObject.ProductionListPriority = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("WebSubmissionID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.WebSubmissionID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("BuyerID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.BuyerID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("AnalysisTonnage");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.AnalysisTonnage = System.Convert.ToDouble(reader.GetValue(ordinal));
                }
            }
            {
                int ordinal = reader.GetOrdinal("BusinessUnitName");
                if (!reader.IsDBNull(ordinal))
                {
                    // BusinessUnitName is text taken directly from the row, alongside the ID
                    // columns.
                    domainObject.BusinessUnitName = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CoalTypeID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.CoalTypeID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CustomerRef");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.CustomerRef = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ExportCoalTypeID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.ExportCoalTypeID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LoadingStartDate");
                if (!reader.IsDBNull(ordinal))
                {
                    // LoadingStartDate and LoadingFinishDate are separate reads. A finish earlier
                    // than the start is not rejected.
                    domainObject.LoadingStartDate = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LoadingFinishDate");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.LoadingFinishDate = reader.GetDateTime(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LoadPortID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.LoadPortID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("LotSize");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.LotSize = System.Convert.ToDouble(reader.GetValue(ordinal));
                }
            }
            {
                int ordinal = reader.GetOrdinal("CompositeMass");
                if (!reader.IsDBNull(ordinal))
                {
                    // CompositeMass is converted to double the same way.
                    domainObject.CompositeMass = System.Convert.ToDouble(reader.GetValue(ordinal));
                }
            }
            {
                int ordinal = reader.GetOrdinal("NumberOfLots");
                if (!reader.IsDBNull(ordinal))
                {
                    // NumberOfLots is a 32-bit integer. It is not checked against LotSize or
                    // AnalysisTonnage.
                    domainObject.NumberOfLots = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("BerthID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.BerthID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("RemnantTon");
                if (!reader.IsDBNull(ordinal))
                {
                    // RemnantTon is also converted through GetValue to double.
                    domainObject.RemnantTon = System.Convert.ToDouble(reader.GetValue(ordinal));
                }
            }
            {
                int ordinal = reader.GetOrdinal("TaskCode");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.TaskCode = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("TurnAroundTime");
                if (!reader.IsDBNull(ordinal))
                {
                    // TurnAroundTime is an integer copied with no unit conversion.
                    domainObject.TurnAroundTime = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("VesselName");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.VesselName = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("VesselTonnage");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.VesselTonnage = System.Convert.ToDouble(reader.GetValue(ordinal));
                }
            }
            {
                int ordinal = reader.GetOrdinal("WorkTypeID");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.WorkTypeID = reader.GetInt32(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ZigProductCode");
                if (!reader.IsDBNull(ordinal))
                {
                    // ZigProductCode and ZigContractNo below are plain text reads.
                    domainObject.ZigProductCode = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ZigContractNo");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.ZigContractNo = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("ClientContact");
                if (!reader.IsDBNull(ordinal))
                {
                    domainObject.ClientContact = reader.GetString(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("CoreDiameter");
                if (!reader.IsDBNull(ordinal))
                {
                    // CoreDiameter uses GetDecimal, so its column must be a decimal type rather
                    // than a float.
                    domainObject.CoreDiameter = reader.GetDecimal(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("DivisionID");
                if (!reader.IsDBNull(ordinal))
                {
                    // DivisionID is read with GetInt16, so it expects a 16-bit integer column,
                    // narrower than the other ID columns here.
                    domainObject.DivisionID = reader.GetInt16(ordinal);
                }
            }
            {
                int ordinal = reader.GetOrdinal("JobTemplate");
                if (!reader.IsDBNull(ordinal))
                {
                    // JobTemplate is the final column. It is read as text like the other string
                    // fields.
                    domainObject.JobTemplate = reader.GetString(ordinal);
                }
            }
            // This line is reached only after every column lookup has succeeded. The reader stays
            // on the same row for the caller to advance.
            return domainObject;
        }
    }
}
