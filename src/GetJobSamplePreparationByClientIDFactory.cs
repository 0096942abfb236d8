/*
 * Turns the row a data reader is positioned on into a JobSamplePreparation by copying each
 * expected column, looked up by name, into its property. Every column is handled the same way.
 * First its ordinal is found. The column is skipped when the value is database null. Otherwise it
 * is read with a getter of the column's expected type. Construct never calls Read, so the caller
 * must move the reader onto a row before each call. Each call returns a fresh object.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Row mapper for the client-ID sample preparation query. It has no fields, so one instance can
    /// build any number of rows.
    /// </summary>
    internal sealed class GetJobSamplePreparationByClientIDFactory : IDomainObjectFactory<JobSamplePreparation>
    {
        /// <summary>
        /// GetOrdinal throws when the result set lacks a column, so dropping any of the names below
        /// from the query makes every call fail. A database null leaves the property at whatever
        /// value the JobSamplePreparation constructor gave it. The typed getters do no conversion.
        /// If a column's database type changes, for example from int to bigint, the matching
        /// GetInt32 throws InvalidCastException.
        /// </summary>
        public JobSamplePreparation Construct(IDataReader reader)
        {
            // Only columns that hold a value overwrite the new object's properties. A null
            // CreatedBy therefore keeps the constructor's value rather than becoming an empty
            // string.
            JobSamplePreparation jobSamplePreparation = new JobSamplePreparation();
            // The lookup is by exact column name, so the column's position in the select list does
            // not matter.
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            // This check is what makes nullable columns workable: GetString or GetDateTime on a
            // null value throws instead of returning null.
            if (!reader.IsDBNull(createdByOrdinal))
            {
                jobSamplePreparation.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                jobSamplePreparation.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int crusherIDOrdinal = reader.GetOrdinal("CrusherID");
            if (!reader.IsDBNull(crusherIDOrdinal))
            {
                jobSamplePreparation.CrusherID = reader.GetInt32(crusherIDOrdinal);
            }
            int crushingStatusOrdinal = reader.GetOrdinal("CrushingStatus");
            if (!reader.IsDBNull(crushingStatusOrdinal))
            {
                jobSamplePreparation.CrushingStatus = reader.GetInt32(crushingStatusOrdinal);
            }
            int dryingStatusIDOrdinal = reader.GetOrdinal("DryingStatusID");
            if (!reader.IsDBNull(dryingStatusIDOrdinal))
            {
                jobSamplePreparation.DryingStatusID = reader.GetInt32(dryingStatusIDOrdinal);
            }
            int dryingTimeOrdinal = reader.GetOrdinal("DryingTime");
            if (!reader.IsDBNull(dryingTimeOrdinal))
            {
                jobSamplePreparation.DryingTime = reader.GetInt32(dryingTimeOrdinal);
            }
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal))
            {
                // JobID is read as a 64-bit integer, so the column must be bigint. GetInt32 here
                // would throw.
                jobSamplePreparation.JobID = reader.GetInt64(jobIDOrdinal);
            }
            int jobStatusIDOrdinal = reader.GetOrdinal("JobStatusID");
            if (!reader.IsDBNull(jobStatusIDOrdinal))
            {
                jobSamplePreparation.JobStatusID = reader.GetInt32(jobStatusIDOrdinal);
            }
            int jobNameOrdinal = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(jobNameOrdinal))
            {
                jobSamplePreparation.JobName = reader.GetString(jobNameOrdinal);
            }
            int jobSamplePreparationIDOrdinal = reader.GetOrdinal("JobSamplePreparationID");
            if (!reader.IsDBNull(jobSamplePreparationIDOrdinal))
            {
                // The preparation record's own id is a 32-bit value, unlike JobID and SampleID,
                // which are read with GetInt64.
                jobSamplePreparation.JobSamplePreparationID = reader.GetInt32(jobSamplePreparationIDOrdinal);
            }
            int labelPrintingDoneOrdinal = reader.GetOrdinal("LabelPrintingDone");
            if (!reader.IsDBNull(labelPrintingDoneOrdinal))
            {
                // GetBoolean requires a bit column. An integer column holding 0 or 1 would throw
                // here, and the same applies to PreparationMode below.
                jobSamplePreparation.LabelPrintingDone = reader.GetBoolean(labelPrintingDoneOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                jobSamplePreparation.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                jobSamplePreparation.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            int ovenInTimeOrdinal = reader.GetOrdinal("OvenInTime");
            if (!reader.IsDBNull(ovenInTimeOrdinal))
            {
                jobSamplePreparation.OvenInTime = reader.GetDateTime(ovenInTimeOrdinal);
            }
            int ovenOutTimeOrdinal = reader.GetOrdinal("OvenOutTime");
            if (!reader.IsDBNull(ovenOutTimeOrdinal))
            {
                jobSamplePreparation.OvenOutTime = reader.GetDateTime(ovenOutTimeOrdinal);
            }
            int packetAndBoxStatusOrdinal = reader.GetOrdinal("PacketAndBoxStatus");
            if (!reader.IsDBNull(packetAndBoxStatusOrdinal))
            {
                jobSamplePreparation.PacketAndBoxStatus = reader.GetInt32(packetAndBoxStatusOrdinal);
            }
            int preparationLocationIDOrdinal = reader.GetOrdinal("PreparationLocationID");
            if (!reader.IsDBNull(preparationLocationIDOrdinal))
            {
                jobSamplePreparation.PreparationLocationID = reader.GetInt32(preparationLocationIDOrdinal);
            }
            int preparationModeOrdinal = reader.GetOrdinal("PreparationMode");
            if (!reader.IsDBNull(preparationModeOrdinal))
            {
                jobSamplePreparation.PreparationMode = reader.GetBoolean(preparationModeOrdinal);
            }
            int preWeighingStatusOrdinal = reader.GetOrdinal("PreWeighingStatus");
            if (!reader.IsDBNull(preWeighingStatusOrdinal))
            {
                jobSamplePreparation.PreWeighingStatus = reader.GetInt32(preWeighingStatusOrdinal);
            }
            int pulverizerIDOrdinal = reader.GetOrdinal("PulverizerID");
            if (!reader.IsDBNull(pulverizerIDOrdinal))
            {
                jobSamplePreparation.PulverizerID = reader.GetInt32(pulverizerIDOrdinal);
            }
            int pulverizerStatusIDOrdinal = reader.GetOrdinal("PulverizerStatusID");
            if (!reader.IsDBNull(pulverizerStatusIDOrdinal))
            {
                jobSamplePreparation.PulverizerStatusID = reader.GetInt32(pulverizerStatusIDOrdinal);
            }
            int sieveSpecificationOrdinal = reader.GetOrdinal("SieveSpecification");
            if (!reader.IsDBNull(sieveSpecificationOrdinal))
            {
                jobSamplePreparation.SieveSpecification = reader.GetString(sieveSpecificationOrdinal);
            }
            int sampleCountOrdinal = reader.GetOrdinal("SampleCount");
            if (!reader.IsDBNull(sampleCountOrdinal))
            {
                jobSamplePreparation.SampleCount = reader.GetInt32(sampleCountOrdinal);
            }
            int splitSampleCountOrdinal = reader.GetOrdinal("SplitSampleCount");
            if (!reader.IsDBNull(splitSampleCountOrdinal))
            {
                jobSamplePreparation.SplitSampleCount = reader.GetInt32(splitSampleCountOrdinal);
            }
            int weighedSampleCountOrdinal = reader.GetOrdinal("WeighedSampleCount");
            if (!reader.IsDBNull(weighedSampleCountOrdinal))
            {
                jobSamplePreparation.WeighedSampleCount = reader.GetInt32(weighedSampleCountOrdinal);
            }
            int jobMessageCountOrdinal = reader.GetOrdinal("JobMessageCount");
            if (!reader.IsDBNull(jobMessageCountOrdinal))
            {
                jobSamplePreparation.JobMessageCount = reader.GetInt32(jobMessageCountOrdinal);
            }
            int jobOvensOrdinal = reader.GetOrdinal("JobOvens");
            if (!reader.IsDBNull(jobOvensOrdinal))
            {
                // JobOvens arrives as one string and is stored as is. No splitting or parsing
                // happens here.
                jobSamplePreparation.JobOvens = reader.GetString(jobOvensOrdinal);
            }
            int clientNameOrdinal = reader.GetOrdinal("ClientName");
            if (!reader.IsDBNull(clientNameOrdinal))
            {
                jobSamplePreparation.ClientName = reader.GetString(clientNameOrdinal);
            }
            int clientIDOrdinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(clientIDOrdinal))
            {
                jobSamplePreparation.ClientID = reader.GetInt32(clientIDOrdinal);
            }
            // The JobPriority column lands in JobPriorityStatusID. Because the names differ,
            // renaming either side means editing this pair by hand.
            int jobPriorityOrdinal = reader.GetOrdinal("JobPriority");
            if (!reader.IsDBNull(jobPriorityOrdinal))
            {
                jobSamplePreparation.JobPriorityStatusID = reader.GetInt32(jobPriorityOrdinal);
            }
            int dateReceivedOrdinal = reader.GetOrdinal("DateReceived");
            if (!reader.IsDBNull(dateReceivedOrdinal))
            {
                jobSamplePreparation.DateReceived = reader.GetDateTime(dateReceivedOrdinal);
            }
            int ageOrdinal = reader.GetOrdinal("Age");
            if (!reader.IsDBNull(ageOrdinal))
            {
                // Age is taken from the row as an integer. Nothing here derives it from
                // DateReceived.
                jobSamplePreparation.Age = reader.GetInt32(ageOrdinal);
            }
            int prepOrderOrdinal = reader.GetOrdinal("PrepOrder");
            if (!reader.IsDBNull(prepOrderOrdinal))
            {
                jobSamplePreparation.PrepOrder = reader.GetInt32(prepOrderOrdinal);
            }
            int blockNumberOrdinal = reader.GetOrdinal("BlockNumber");
            if (!reader.IsDBNull(blockNumberOrdinal))
            {
                // BlockNumber is read with GetInt16, so the column must be a smallint. An int
                // column would throw.
                jobSamplePreparation.BlockNumber = reader.GetInt16(blockNumberOrdinal);
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                jobSamplePreparation.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                // Flags is copied as a raw integer, and no bits are interpreted here.
                jobSamplePreparation.Flags = reader.GetInt32(flagsOrdinal);
            }
            int sampleIDOrdinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(sampleIDOrdinal))
            {
                // SampleID is another 64-bit value, read with GetInt64 like JobID.
                jobSamplePreparation.SampleID = reader.GetInt64(sampleIDOrdinal);
            }
            int clientSampleNoOrdinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(clientSampleNoOrdinal))
            {
                jobSamplePreparation.ClientSampleNo = reader.GetString(clientSampleNoOrdinal);
            }
            int prepFinishedDateOrdinal = reader.GetOrdinal("PrepFinishedDate");
            if (!reader.IsDBNull(prepFinishedDateOrdinal))
            {
                jobSamplePreparation.PrepFinishedDate = reader.GetDateTime(prepFinishedDateOrdinal);
            }
            int specTypeOrdinal = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(specTypeOrdinal))
            {
                jobSamplePreparation.SpecType = reader.GetString(specTypeOrdinal);
            }
            int prepFinishedByOrdinal = reader.GetOrdinal("PrepFinishedBy");
            if (!reader.IsDBNull(prepFinishedByOrdinal))
            {
                jobSamplePreparation.PrepFinishedBy = reader.GetString(prepFinishedByOrdinal);
            }
            int setupByOrdinal = reader.GetOrdinal("SetupBy");
            if (!reader.IsDBNull(setupByOrdinal))
            {
                jobSamplePreparation.SetupBy = reader.GetString(setupByOrdinal);
            }
            int setupOnOrdinal = reader.GetOrdinal("SetupOn");
            if (!reader.IsDBNull(setupOnOrdinal))
            {
                jobSamplePreparation.SetupOn = reader.GetDateTime(setupOnOrdinal);
            }
            int preppedByOrdinal = reader.GetOrdinal("PreppedBy");
            if (!reader.IsDBNull(preppedByOrdinal))
            {
                jobSamplePreparation.PreppedBy = reader.GetString(preppedByOrdinal);
            }
            int preppedOnOrdinal = reader.GetOrdinal("PreppedOn");
            if (!reader.IsDBNull(preppedOnOrdinal))
            {
                jobSamplePreparation.PreppedOn = reader.GetDateTime(preppedOnOrdinal);
            }
            int checkedByOrdinal = reader.GetOrdinal("CheckedBy");
            if (!reader.IsDBNull(checkedByOrdinal))
            {
                jobSamplePreparation.CheckedBy = reader.GetString(checkedByOrdinal);
            }
            int checkedOnOrdinal = reader.GetOrdinal("CheckedOn");
            if (!reader.IsDBNull(checkedOnOrdinal))
            {
                jobSamplePreparation.CheckedOn = reader.GetDateTime(checkedOnOrdinal);
            }
            int teamOrdinal = reader.GetOrdinal("Team");
            if (!reader.IsDBNull(teamOrdinal))
            {
                jobSamplePreparation.Team = reader.GetString(teamOrdinal);
            }
            int isActivatedOnOrdinal = reader.GetOrdinal("IsActivatedOn");
            if (!reader.IsDBNull(isActivatedOnOrdinal))
            {
                jobSamplePreparation.IsActivatedOn = reader.GetDateTime(isActivatedOnOrdinal);
            }
            int targetDateOrdinal = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(targetDateOrdinal))
            {
                jobSamplePreparation.TargetDate = reader.GetDateTime(targetDateOrdinal);
            }
            int gradeNameOrdinal = reader.GetOrdinal("GradeName");
            if (!reader.IsDBNull(gradeNameOrdinal))
            {
                jobSamplePreparation.GradeName = reader.GetString(gradeNameOrdinal);
            }
            int productNameOrdinal = reader.GetOrdinal("ProductName");
            if (!reader.IsDBNull(productNameOrdinal))
            {
                jobSamplePreparation.ProductName = reader.GetString(productNameOrdinal);
            }
            int storageItemIDOrdinal = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(storageItemIDOrdinal))
            {
                jobSamplePreparation.StorageItemID = reader.GetInt32(storageItemIDOrdinal);
            }

            // Each column has been read exactly once. Properties for null columns were never
            // assigned.
            return jobSamplePreparation;
        }
    }
}
