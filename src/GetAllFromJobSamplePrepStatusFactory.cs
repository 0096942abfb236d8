/*
 * Turns the current row of a data reader into a JobSamplePreparation by copying each named column
 * into the matching property. The reader must already sit on a row. Construct reads that row only
 * and never moves the reader. Each column is found by name, checked for database NULL and read
 * with a typed getter. A NULL column leaves the property at the value a freshly created
 * JobSamplePreparation holds. The result set must contain every column named here, because
 * GetOrdinal throws IndexOutOfRangeException for a missing name before any object is returned.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Row-to-object mapper for the prep status list. It keeps no fields, so one instance can build
    /// any number of rows in turn.
    /// </summary>
    class GetAllFromJobSamplePrepStatusFactory : IDomainObjectFactory<JobSamplePreparation>
    {
        #region IDomainObjectFactory<JobSamplePreparation> Members

        /// <summary>
        /// Builds one JobSamplePreparation from the reader's current row. Every block follows the
        /// same three steps: look up the column ordinal by name, skip the assignment when IsDBNull
        /// is true, otherwise read the value with the getter for that column's type. The typed
        /// IDataReader getters do no conversion. A column whose stored type differs from the
        /// getter, such as a 32-bit column read with GetInt64, throws InvalidCastException and
        /// aborts the whole row.
        /// </summary>
        public JobSamplePreparation Construct(IDataReader reader)
        {
            // Starting from a new object on every call means a NULL column yields the property's
            // default, never a value left over from an earlier row.
            JobSamplePreparation jobSamplePreparation = new JobSamplePreparation();

            // Ordinals are looked up by name on every call, not cached. Column order in the result
            // set therefore doesn't matter, but each name must match exactly.
            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumnIndex))
            {
                // CreatedBy and CreatedOn are read independently, so a row may carry the user
                // without the timestamp or the reverse.
                jobSamplePreparation.CreatedBy = reader.GetString(createdByColumnIndex);
            }
            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumnIndex))
            {
                jobSamplePreparation.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
            }
            int crusherIDColumnIndex = reader.GetOrdinal("CrusherID");
            if (!reader.IsDBNull(crusherIDColumnIndex))
            {
                // CrusherID and CrushingStatus are separate columns. Either may be NULL on its
                // own, leaving just that property unset.
                jobSamplePreparation.CrusherID = reader.GetInt32(crusherIDColumnIndex);
            }
            int crushingStatusColumnIndex = reader.GetOrdinal("CrushingStatus");
            if (!reader.IsDBNull(crushingStatusColumnIndex))
            {
                jobSamplePreparation.CrushingStatus = reader.GetInt32(crushingStatusColumnIndex);
            }
            int dryingStatusIDColumnIndex = reader.GetOrdinal("DryingStatusID");
            if (!reader.IsDBNull(dryingStatusIDColumnIndex))
            {
                jobSamplePreparation.DryingStatusID = reader.GetInt32(dryingStatusIDColumnIndex);
            }
            int dryingTimeColumnIndex = reader.GetOrdinal("DryingTime");
            if (!reader.IsDBNull(dryingTimeColumnIndex))
            {
                // DryingTime is read as a 32-bit integer. Its unit is whatever the query returns;
                // nothing here converts it.
                jobSamplePreparation.DryingTime = reader.GetInt32(dryingTimeColumnIndex);
            }
            int jobIDColumnIndex = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDColumnIndex))
            {
                // JobID is read with GetInt64, so the column must be a 64-bit integer. A 32-bit
                // column would throw here instead of widening.
                jobSamplePreparation.JobID = reader.GetInt64(jobIDColumnIndex);
            }
            int jobStatusIDColumnIndex = reader.GetOrdinal("JobStatusID");
            if (!reader.IsDBNull(jobStatusIDColumnIndex))
            {
                jobSamplePreparation.JobStatusID = reader.GetInt32(jobStatusIDColumnIndex);
            }
            int jobNameColumnIndex = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(jobNameColumnIndex))
            {
                jobSamplePreparation.JobName = reader.GetString(jobNameColumnIndex);
            }
            int jobSamplePreparationIDColumnIndex = reader.GetOrdinal("JobSamplePreparationID");
            if (!reader.IsDBNull(jobSamplePreparationIDColumnIndex))
            {
                // JobSamplePreparationID is read like every other column: if NULL, it stays at its
                // default rather than causing an error.
                jobSamplePreparation.JobSamplePreparationID = reader.GetInt32(jobSamplePreparationIDColumnIndex);
            }
            int labelPrintingDoneColumnIndex = reader.GetOrdinal("LabelPrintingDone");
            if (!reader.IsDBNull(labelPrintingDoneColumnIndex))
            {
                // LabelPrintingDone is read with GetBoolean, as is PreparationMode below, so both
                // columns must hold a boolean (bit) type.
                jobSamplePreparation.LabelPrintingDone = reader.GetBoolean(labelPrintingDoneColumnIndex);
            }
            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumnIndex))
            {
                jobSamplePreparation.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
            }
            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
            {
                jobSamplePreparation.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
            }
            int ovenInTimeColumnIndex = reader.GetOrdinal("OvenInTime");
            if (!reader.IsDBNull(ovenInTimeColumnIndex))
            {
                // OvenInTime and OvenOutTime are checked separately, so a row can show a sample
                // that went into an oven but has no out time yet.
                jobSamplePreparation.OvenInTime = reader.GetDateTime(ovenInTimeColumnIndex);
            }
            int ovenOutTimeColumnIndex = reader.GetOrdinal("OvenOutTime");
            if (!reader.IsDBNull(ovenOutTimeColumnIndex))
            {
                jobSamplePreparation.OvenOutTime = reader.GetDateTime(ovenOutTimeColumnIndex);
            }
            int packetAndBoxStatusColumnIndex = reader.GetOrdinal("PacketAndBoxStatus");
            if (!reader.IsDBNull(packetAndBoxStatusColumnIndex))
            {
                jobSamplePreparation.PacketAndBoxStatus = reader.GetInt32(packetAndBoxStatusColumnIndex);
            }
            int preparationLocationIDColumnIndex = reader.GetOrdinal("PreparationLocationID");
            if (!reader.IsDBNull(preparationLocationIDColumnIndex))
            {
                jobSamplePreparation.PreparationLocationID = reader.GetInt32(preparationLocationIDColumnIndex);
            }
            int preparationModeColumnIndex = reader.GetOrdinal("PreparationMode");
            if (!reader.IsDBNull(preparationModeColumnIndex))
            {
                // PreparationMode is a boolean column read into its property unchanged; any
                // meaning of true or false belongs to the callers.
                jobSamplePreparation.PreparationMode = reader.GetBoolean(preparationModeColumnIndex);
            }
            int preWeighingStatusColumnIndex = reader.GetOrdinal("PreWeighingStatus");
            if (!reader.IsDBNull(preWeighingStatusColumnIndex))
            {
                jobSamplePreparation.PreWeighingStatus = reader.GetInt32(preWeighingStatusColumnIndex);
            }
            int pulverizerIDColumnIndex = reader.GetOrdinal("PulverizerID");
            if (!reader.IsDBNull(pulverizerIDColumnIndex))
            {
                jobSamplePreparation.PulverizerID = reader.GetInt32(pulverizerIDColumnIndex);
            }
            int pulverizerStatusIDColumnIndex = reader.GetOrdinal("PulverizerStatusID");
            if (!reader.IsDBNull(pulverizerStatusIDColumnIndex))
            {
                jobSamplePreparation.PulverizerStatusID = reader.GetInt32(pulverizerStatusIDColumnIndex);
            }
            int sieveSpecificationColumnIndex = reader.GetOrdinal("SieveSpecification");
            if (!reader.IsDBNull(sieveSpecificationColumnIndex))
            {
                jobSamplePreparation.SieveSpecification = reader.GetString(sieveSpecificationColumnIndex);
            }
            int sampleCountColumnIndex = reader.GetOrdinal("SampleCount");
            if (!reader.IsDBNull(sampleCountColumnIndex))
            {
                // SampleCount and WeighedSampleCount are copied as the query returns them. No
                // relation between the two is checked here.
                jobSamplePreparation.SampleCount = reader.GetInt32(sampleCountColumnIndex);
            }
            int WeighedSampleCountColumnIndex = reader.GetOrdinal("WeighedSampleCount");
            if (!reader.IsDBNull(WeighedSampleCountColumnIndex))
            {
                jobSamplePreparation.WeighedSampleCount = reader.GetInt32(WeighedSampleCountColumnIndex);
            }
            int JobOvensStatusColumnIndex = reader.GetOrdinal("JobOvens");
            if (!reader.IsDBNull(JobOvensStatusColumnIndex))
            {
                // The JobOvens column is read as a single string into JobOvens. Any structure
                // inside that string is left for callers to interpret.
                jobSamplePreparation.JobOvens = reader.GetString(JobOvensStatusColumnIndex);
            }
            int ClientNameColumnIndex = reader.GetOrdinal("ClientName");
            if (!reader.IsDBNull(ClientNameColumnIndex))
            {
                jobSamplePreparation.ClientName = reader.GetString(ClientNameColumnIndex);
            }
            int ClientIDColumnIndex = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ClientIDColumnIndex))
            {
                jobSamplePreparation.ClientID = reader.GetInt32(ClientIDColumnIndex);
            }
            int JobPriorityColumnIndex = reader.GetOrdinal("JobPriority");
            if (!reader.IsDBNull(JobPriorityColumnIndex))
            {
                // The JobPriority column fills the JobPriorityStatusID property. The column and
                // property names differ, so renaming either side means changing this block.
                jobSamplePreparation.JobPriorityStatusID = reader.GetInt32(JobPriorityColumnIndex);
            }
            int DateReceivedColumnIndex = reader.GetOrdinal("DateReceived");
            if (!reader.IsDBNull(DateReceivedColumnIndex))
            {
                jobSamplePreparation.DateReceived = reader.GetDateTime(DateReceivedColumnIndex);
            }
            int AgeColumnIndex = reader.GetOrdinal("Age");
            if (!reader.IsDBNull(AgeColumnIndex))
            {
                // Age is taken as returned by the query. This method derives nothing from
                // DateReceived or any other column.
                jobSamplePreparation.Age = reader.GetInt32(AgeColumnIndex);
            }
            int PrepOrderColumnIndex = reader.GetOrdinal("PrepOrder");
            if (!reader.IsDBNull(PrepOrderColumnIndex))
            {
                jobSamplePreparation.PrepOrder = reader.GetInt32(PrepOrderColumnIndex);
            }
            int BlockNumberColumnIndex = reader.GetOrdinal("BlockNumber");
            if (!reader.IsDBNull(BlockNumberColumnIndex))
            {
                // BlockNumber uses GetInt16, so the column must be a 16-bit integer. A 32-bit
                // column here would throw InvalidCastException.
                jobSamplePreparation.BlockNumber = reader.GetInt16(BlockNumberColumnIndex);
            }
            int LocationIDColumnIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDColumnIndex))
            {
                jobSamplePreparation.LocationID = reader.GetInt32(LocationIDColumnIndex);
            }
            int FlagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsColumnIndex))
            {
                jobSamplePreparation.Flags = reader.GetInt32(FlagsColumnIndex);
            }
            int SampleIDColumnIndex = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(SampleIDColumnIndex))
            {
                // SampleID is read with GetInt64, like JobID, so that column must also be a 64-bit
                // integer.
                jobSamplePreparation.SampleID = reader.GetInt64(SampleIDColumnIndex);
            }
            int ClientSampleNoColumnIndex = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ClientSampleNoColumnIndex))
            {
                jobSamplePreparation.ClientSampleNo = reader.GetString(ClientSampleNoColumnIndex);
            }
            int PrepFinishedDateIndex = reader.GetOrdinal("PrepFinishedDate");
            if (!reader.IsDBNull(PrepFinishedDateIndex))
            {
                // PrepFinishedDate and PrepFinishedBy are read independently. The Setup, Prepped
                // and Checked user and time pairs below follow the same pattern, so either half of
                // a pair may be NULL.
                jobSamplePreparation.PrepFinishedDate = reader.GetDateTime(PrepFinishedDateIndex);
            }
            int SpecTypeIndex = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(SpecTypeIndex))
            {
                jobSamplePreparation.SpecType = reader.GetString(SpecTypeIndex);
            }
            int PrepFinishedByIndex = reader.GetOrdinal("PrepFinishedBy");
            if (!reader.IsDBNull(PrepFinishedByIndex))
            {
                jobSamplePreparation.PrepFinishedBy = reader.GetString(PrepFinishedByIndex);
            }
            int SetupByIndex = reader.GetOrdinal("SetupBy");
            if (!reader.IsDBNull(SetupByIndex))
            {
                jobSamplePreparation.SetupBy = reader.GetString(SetupByIndex);
            }
            int SetupOnIndex = reader.GetOrdinal("SetupOn");
            if (!reader.IsDBNull(SetupOnIndex))
            {
                jobSamplePreparation.SetupOn = reader.GetDateTime(SetupOnIndex);
            }
            int PreppedByIndex = reader.GetOrdinal("PreppedBy");
            if (!reader.IsDBNull(PreppedByIndex))
            {
                jobSamplePreparation.PreppedBy = reader.GetString(PreppedByIndex);
            }
            int PreppedOnIndex = reader.GetOrdinal("PreppedOn");
            if (!reader.IsDBNull(PreppedOnIndex))
            {
                jobSamplePreparation.PreppedOn = reader.GetDateTime(PreppedOnIndex);
            }
            int CheckedByIndex = reader.GetOrdinal("CheckedBy");
            if (!reader.IsDBNull(CheckedByIndex))
            {
                jobSamplePreparation.CheckedBy = reader.GetString(CheckedByIndex);
            }
            int CheckedOnIndex = reader.GetOrdinal("CheckedOn");
            if (!reader.IsDBNull(CheckedOnIndex))
            {
                jobSamplePreparation.CheckedOn = reader.GetDateTime(CheckedOnIndex);
            }
            // Here the local that holds the ordinal is named Team, the same as the column and the
            // property; it is still just the column index.
            int Team = reader.GetOrdinal("Team");
            if (!reader.IsDBNull(Team))
            {
                jobSamplePreparation.Team = reader.GetString(Team);
            }
            
            // IsActivatedOn, TargetDate, GradeName, ProductName and StorageItemID must also be
            // present in the result set. A query that drops any one of them fails at its
            // GetOrdinal call.
            int IsActivatedOnIndex = reader.GetOrdinal("IsActivatedOn");
            if (!reader.IsDBNull(IsActivatedOnIndex))
            {
                jobSamplePreparation.IsActivatedOn = reader.GetDateTime(IsActivatedOnIndex);
            }

            int TargetDateIndex = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(TargetDateIndex))
            {
                jobSamplePreparation.TargetDate = reader.GetDateTime(TargetDateIndex);
            }

            int gradeNameIndex = reader.GetOrdinal("GradeName");
            if (!reader.IsDBNull(gradeNameIndex))
            {
                jobSamplePreparation.GradeName = reader.GetString(gradeNameIndex);
            }

            int productNameIndex = reader.GetOrdinal("ProductName");
            if (!reader.IsDBNull(productNameIndex))
            {
                jobSamplePreparation.ProductName = reader.GetString(productNameIndex);
            }

            int storageItemIDIndex = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(storageItemIDIndex))
            {
                // StorageItemID is read as a 32-bit integer into its property, following the same
                // NULL check as every other column.
                jobSamplePreparation.StorageItemID = reader.GetInt32(storageItemIDIndex);
            }

            // Returned even when every column was NULL, in which case the object holds only
            // default values.
            return jobSamplePreparation;
        }

        #endregion
    }
}
