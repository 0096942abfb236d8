/*
 * Builds a JobSamplePreparation entity from the current row of an IDataReader, using the same
 * pattern as GetAllFromJobSamplePreparationFactory: each column is found by name, tested for NULL,
 * and copied into its property with a typed getter. It reads fewer columns. SizingDone,
 * WorkTypeID, EstimatedDaysToFinish, CoalTypeID, FirstClientSampleNo, LastClientSampleNo,
 * JobCreatedOn and ProductionListPriority are never set, so an entity from this factory carries
 * their initial values. The class holds no state.
 */
using System;


using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Offers Construct through IDomainObjectFactory&lt;JobSamplePreparation&gt;. Because it holds
    /// no fields, one instance can serve any number of rows.
    /// </summary>
    internal sealed class GetJobSamplePreparationByJobIDFactory : IDomainObjectFactory<JobSamplePreparation>
    {
        /// <summary>
        /// Works on whatever row the reader is on and does not move it, so the caller calls Read
        /// first and keeps ownership of the reader. Every named column must exist in the result
        /// set, even if all its values are NULL, or GetOrdinal throws and no entity comes back.
        /// </summary>
        public JobSamplePreparation Construct(IDataReader reader)
        {
            // A new entity per call keeps values from one row out of the next. NULL columns leave
            // their properties untouched.
            JobSamplePreparation returnValue = new JobSamplePreparation();
            // Ordinals are looked up by name on each call rather than cached, so the reads do not
            // depend on where each column sits in the result.
            int ordinal = reader.GetOrdinal("CreatedBy");
            // The NULL test guards the typed getter, which throws on a NULL value.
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
            // JobID is read as a 64-bit integer, the same width as the long jobID that
            // GetJobSamplePreparationByJobIDSelectionFactory sends as DbType.Int64.
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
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
            // JobSamplePreparationID is read as a 32-bit integer, while JobID above is 64-bit. The
            // two getters are not interchangeable.
            ordinal = reader.GetOrdinal("JobSamplePreparationID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.JobSamplePreparationID = reader.GetInt32(ordinal);
            }
            // Only LabelPrintingDone and PreparationMode are read with GetBoolean here, and both
            // expect a boolean column.
            ordinal = reader.GetOrdinal("LabelPrintingDone");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.LabelPrintingDone = reader.GetBoolean(ordinal);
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
            // PreparationLocationID and the LocationID further down are separate columns and
            // separate properties. Each is copied only from its own column.
            ordinal = reader.GetOrdinal("PreparationLocationID");
            if ((!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal)))
            {
                returnValue.PreparationLocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PreparationMode");
            if ((!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal)))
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
            // The JobPriority column fills the JobPriorityStatusID property, so renaming either
            // side means updating this pairing.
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
            // BlockNumber alone uses GetInt16 and expects a 16-bit integer column such as
            // smallint.
            ordinal = reader.GetOrdinal("BlockNumber");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.BlockNumber = reader.GetInt16(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if ((!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal)))
            {
                returnValue.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if ((!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal)))
            {
                returnValue.Flags = reader.GetInt32(ordinal);
            }
            // SampleID, like JobID, is a 64-bit integer.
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
            // After PrepFinishedDate the reads go straight to SpecType. Because the work-type,
            // estimate and coal-type columns are not looked up, the result set need not contain
            // them for this factory.
            ordinal = reader.GetOrdinal("PrepFinishedDate");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.PrepFinishedDate = reader.GetDateTime(ordinal);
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
            // StorageItemID follows ProductName directly. No client sample range, job creation
            // date or production list priority is read.
            ordinal = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(ordinal))
            {
                returnValue.StorageItemID = reader.GetInt32(ordinal);
            }
            // Returns the filled entity. The reader stays open on the current row for the caller.
            return returnValue;
        }
    }
}
