/*
 * Turns one row of a job sample-preparation result set into a JobSamplePreparation entity.
 * Construct is handed an IDataReader already positioned on a row, looks up each column by name,
 * and copies every non-NULL value into its matching property with a typed getter. A NULL column
 * leaves its property as the new entity set it. The columns cover preparation status, equipment,
 * sample counts, client, priority, location and audit fields. It reads a wider set than
 * GetJobSamplePreparationByJobIDFactory, adding SizingDone, WorkTypeID, EstimatedDaysToFinish,
 * CoalTypeID, FirstClientSampleNo, LastClientSampleNo, JobCreatedOn and ProductionListPriority.
 */
using System;


using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements IDomainObjectFactory&lt;JobSamplePreparation&gt;, so the code running a query can
    /// call Construct once per row. The class keeps no fields, so one instance can be reused across
    /// rows and readers.
    /// </summary>
    internal class GetAllFromJobSamplePreparationFactory : IDomainObjectFactory<JobSamplePreparation>
    {
        /// <summary>
        /// Reads only the reader's current row and never calls Read, so the caller must advance the
        /// reader first and decides when to close it. Every column below is looked up by name. If
        /// the result set lacks any one of them, GetOrdinal throws and no entity is returned, even
        /// when the other columns are fine.
        /// </summary>
        public JobSamplePreparation Construct(IDataReader reader)
        {
            // Starting from a fresh entity means a NULL column leaves its property at the entity's
            // initial value, never at a value from an earlier row.
            JobSamplePreparation returnValue = new JobSamplePreparation();
            // One variable is reused for every column, and each block sets it with its own
            // GetOrdinal call before testing and reading. A block can therefore be moved or
            // removed without touching the others, as long as it keeps its GetOrdinal line.
            int ordinal = reader.GetOrdinal("CreatedBy");
            // The IsDBNull test has to come before the typed getter, because GetString, GetInt32
            // and the like throw on a NULL value instead of returning a default.
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CrusherID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.CrusherID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CrushingStatus");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.CrushingStatus = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("DryingStatusID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.DryingStatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("DryingTime");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.DryingTime = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                // JobID is read with GetInt64, so the column is expected to be a 64-bit integer.
                // This matches the long jobID that GetJobSamplePreparationByJobIDSelectionFactory
                // sends as DbType.Int64.
                returnValue.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobStatusID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.JobStatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.JobName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("JobSamplePreparationID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.JobSamplePreparationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LabelPrintingDone");
            if (!reader.IsDBNull(ordinal))
            {
                // The boolean flags LabelPrintingDone, SizingDone and PreparationMode are read
                // with GetBoolean, so their columns are expected to hold a boolean type such as
                // bit rather than an integer.
                returnValue.LabelPrintingDone = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("SizingDone");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.SizingDone = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                returnValue.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            // The oven-in and oven-out times are tested separately. A row with an oven-in time and
            // a NULL oven-out time sets only OvenInTime.
            ordinal = reader.GetOrdinal("OvenInTime");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                returnValue.OvenInTime = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("OvenOutTime");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                returnValue.OvenOutTime = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("PacketAndBoxStatus");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PacketAndBoxStatus = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PreparationLocationID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PreparationLocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PreparationMode");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PreparationMode = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("PreWeighingStatus");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PreWeighingStatus = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PulverizerID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PulverizerID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PulverizerStatusID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PulverizerStatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SieveSpecification");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.SieveSpecification = reader.GetString(ordinal);
            }
            // The sample counts are copied as stored. Nothing here checks, for example, that
            // WeighedSampleCount stays at or below SampleCount.
            ordinal = reader.GetOrdinal("SampleCount");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.SampleCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SplitSampleCount");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.SplitSampleCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("WeighedSampleCount");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.WeighedSampleCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobMessageCount");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.JobMessageCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobOvens");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.JobOvens = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ClientName");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.ClientName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.ClientID = reader.GetInt32(ordinal);
            }
            // The column is named JobPriority but fills JobPriorityStatusID. A rename on either
            // side has to keep this pairing by hand.
            ordinal = reader.GetOrdinal("JobPriority");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.JobPriorityStatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("DateReceived");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.DateReceived = reader.GetDateTime(ordinal);
            }
            // Age is taken straight from the row. It is not computed here from DateReceived or any
            // other date.
            ordinal = reader.GetOrdinal("Age");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.Age = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PrepOrder");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PrepOrder = reader.GetInt32(ordinal);
            }
            // BlockNumber is the one column read with GetInt16, so it expects a 16-bit integer
            // column such as smallint, unlike the GetInt32 reads around it.
            ordinal = reader.GetOrdinal("BlockNumber");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.BlockNumber = reader.GetInt16(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.Flags = reader.GetInt32(ordinal);
            }
            // SampleID, like JobID, is read as a 64-bit integer.
            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.SampleID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.ClientSampleNo = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("PrepFinishedDate");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PrepFinishedDate = reader.GetDateTime(ordinal);
            }
            // WorkTypeID, EstimatedDaysToFinish and CoalTypeID are read here but not by
            // GetJobSamplePreparationByJobIDFactory. Entities built by that factory leave these
            // properties at their initial values.
            ordinal = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.WorkTypeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("EstimatedDaysToFinish");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.EstimatedDaysToFinish = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CoalTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.CoalTypeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.SpecType = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("PrepFinishedBy");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PrepFinishedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SetupBy");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.SetupBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SetupOn");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.SetupOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("PreppedBy");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PreppedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("PreppedOn");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PreppedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CheckedBy");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.CheckedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CheckedOn");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.CheckedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("Team");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.Team = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("IsActivatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.IsActivatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.TargetDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("GradeName");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.GradeName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ProductName");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.ProductName = reader.GetString(ordinal);
            }
            // FirstClientSampleNo and LastClientSampleNo are kept as strings, as ClientSampleNo
            // is. No numeric ordering or range check is applied to them here.
            ordinal = reader.GetOrdinal("FirstClientSampleNo");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.FirstClientSampleNo = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastClientSampleNo");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.LastClientSampleNo = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("JobCreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.JobCreatedOn = reader.GetDateTime(ordinal);
            }
            // ProductionListPriority is separate from the JobPriorityStatusID read above, and each
            // comes from its own column.
            ordinal = reader.GetOrdinal("ProductionListPriority");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.ProductionListPriority = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.StorageItemID = reader.GetInt32(ordinal);
            }
            // The entity is returned with every non-NULL column applied. The reader is left open
            // and on the same row.
            return returnValue;
        }
    }
}
