/*
 * Builds one Batch from the current row of an open data reader, copying each column into the
 * property of the same name. Each column is found by name with GetOrdinal, so column order in the
 * result set does not matter, but every named column must be present. A database NULL leaves the
 * property as the new Batch has it; any other value is read with a getter typed for that column.
 * The column set matches the fields BatchUpdateFactory writes, so a field added to Batch needs a
 * line here too.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless. The caller must already have advanced the reader to a row, for example by Read
    /// returning true, and one call maps only that row.
    /// </summary>
    internal class GetAllFromBatchFactory : IDomainObjectFactory<Batch>
    {
        #region Public Methods

        /// <summary>
        /// Each typed read is guarded by IsDBNull, because getters such as GetInt64 do not return
        /// null for a NULL column and can throw instead. The guard turns a NULL into "property left
        /// unset".
        /// </summary>
        public Batch Construct(IDataReader reader)
        {
            var batch = new Batch();

            // GetOrdinal resolves the column by name; IDataReader implementations throw
            // IndexOutOfRangeException when no column has that name, which aborts the whole
            // construction.
            int batchIDIndex = reader.GetOrdinal("BatchID");

            if (!reader.IsDBNull(batchIDIndex))
                batch.BatchID = reader.GetInt64(batchIDIndex);

            int locationIDIndex = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationIDIndex))
                batch.LocationID = reader.GetInt32(locationIDIndex);

            int prefixIndex = reader.GetOrdinal("Prefix");

            if (!reader.IsDBNull(prefixIndex))
                batch.Prefix = reader.GetString(prefixIndex);

            int nameIndex = reader.GetOrdinal("Name");

            if (!reader.IsDBNull(nameIndex))
                batch.Name = reader.GetString(nameIndex);

            int statusIDIndex = reader.GetOrdinal("StatusID");

            if (!reader.IsDBNull(statusIDIndex))
                batch.StatusID = reader.GetInt32(statusIDIndex);

            // Dates come back through GetDateTime, so the column must already hold a date/time
            // type; a date stored as text is not parsed here.
            int batchStartDateIndex = reader.GetOrdinal("BatchStartDate");

            if (!reader.IsDBNull(batchStartDateIndex))
                batch.BatchStartDate = reader.GetDateTime(batchStartDateIndex);

            int batchFinishDateIndex = reader.GetOrdinal("BatchFinishDate");

            if (!reader.IsDBNull(batchFinishDateIndex))
                batch.BatchFinishDate = reader.GetDateTime(batchFinishDateIndex);

            int batchSizeIndex = reader.GetOrdinal("BatchSize");

            if (!reader.IsDBNull(batchSizeIndex))
                batch.BatchSize = reader.GetInt32(batchSizeIndex);

            int descriptionIndex = reader.GetOrdinal("Description");

            if (!reader.IsDBNull(descriptionIndex))
                batch.Description = reader.GetString(descriptionIndex);

            int commentIndex = reader.GetOrdinal("Comment");

            if (!reader.IsDBNull(commentIndex))
                batch.Comment = reader.GetString(commentIndex);

            int createdByIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByIndex))
                batch.CreatedBy = reader.GetString(createdByIndex);

            int createdOnIndex = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnIndex))
                batch.CreatedOn = reader.GetDateTime(createdOnIndex);

            int lastModifiedByIndex = reader.GetOrdinal("LastModifiedBy");

            if (!reader.IsDBNull(lastModifiedByIndex))
                batch.LastModifiedBy = reader.GetString(lastModifiedByIndex);

            int lastModifiedOnIndex = reader.GetOrdinal("LastModifiedOn");

            if (!reader.IsDBNull(lastModifiedOnIndex))
                batch.LastModifiedOn = reader.GetDateTime(lastModifiedOnIndex);

            int flagIndex = reader.GetOrdinal("Flag");

            if (!reader.IsDBNull(flagIndex))
                batch.Flag = reader.GetInt32(flagIndex);

            int activeIndex = reader.GetOrdinal("Active");

            // GetBoolean expects a Boolean-typed column; no conversion from 0/1 or from strings
            // happens in this method.
            if (!reader.IsDBNull(activeIndex))
                batch.Active = reader.GetBoolean(activeIndex);

            int templateBatchIDIndex = reader.GetOrdinal("TemplateBatchID");

            if (!reader.IsDBNull(templateBatchIDIndex))
                batch.TemplateBatchID = reader.GetInt64(templateBatchIDIndex);

            int receivedOnIndex = reader.GetOrdinal("ReceivedOn");

            if (!reader.IsDBNull(receivedOnIndex))
                batch.ReceivedOn = reader.GetDateTime(receivedOnIndex);

            int receivedByIndex = reader.GetOrdinal("ReceivedBy");

            if (!reader.IsDBNull(receivedByIndex))
                batch.ReceivedBy = reader.GetString(receivedByIndex);

            int approvedOnIndex = reader.GetOrdinal("ApprovedOn");

            if (!reader.IsDBNull(approvedOnIndex))
                batch.ApprovedOn = reader.GetDateTime(approvedOnIndex);

            int approvedByIndex = reader.GetOrdinal("ApprovedBy");

            if (!reader.IsDBNull(approvedByIndex))
                batch.ApprovedBy = reader.GetString(approvedByIndex);

            int reportedOnIndex = reader.GetOrdinal("ReportedOn");

            if (!reader.IsDBNull(reportedOnIndex))
                batch.ReportedOn = reader.GetDateTime(reportedOnIndex);

            int reportedByIndex = reader.GetOrdinal("ReportedBy");

            if (!reader.IsDBNull(reportedByIndex))
                batch.ReportedBy = reader.GetString(reportedByIndex);

            int cancelledOnIndex = reader.GetOrdinal("CancelledOn");

            if (!reader.IsDBNull(cancelledOnIndex))
                batch.CancelledOn = reader.GetDateTime(cancelledOnIndex);

            int cancelledByIndex = reader.GetOrdinal("CancelledBy");

            if (!reader.IsDBNull(cancelledByIndex))
                batch.CancelledBy = reader.GetString(cancelledByIndex);

            int lockedByIndex = reader.GetOrdinal("LockedBy");

            if (!reader.IsDBNull(lockedByIndex))
                batch.LockedBy = reader.GetString(lockedByIndex);

            int isLockedIndex = reader.GetOrdinal("IsLocked");

            if (!reader.IsDBNull(isLockedIndex))
                batch.IsLocked = reader.GetBoolean(isLockedIndex);

            int lockedOnIndex = reader.GetOrdinal("LockedOn");

            if (!reader.IsDBNull(lockedOnIndex))
                batch.LockedOn = reader.GetDateTime(lockedOnIndex);

            int noOfInstrumentsIndex = reader.GetOrdinal("NoOfInstruments");

            if (!reader.IsDBNull(noOfInstrumentsIndex))
                batch.NoOfInstruments = reader.GetInt32(noOfInstrumentsIndex);

            // TargetWeight and the measured quantities after it are read with GetDecimal, matching
            // the DbType.Currency parameters the update command sends for them.
            int targetWeightIndex = reader.GetOrdinal("TargetWeight");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.TargetWeight = reader.GetDecimal(targetWeightIndex);

            // From here, the one local declared for TargetWeight holds each remaining column's
            // ordinal in turn. Every assignment is immediately followed by its own IsDBNull check
            // and read, which keeps each value paired with the right column.
            targetWeightIndex = reader.GetOrdinal("Tolerance");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.Tolerance = reader.GetDecimal(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("IsTargetWeightRange");

            // A NULL here leaves IsTargetWeightRange at its constructed default, even though the
            // update command always sends this field with a value.
            if (!reader.IsDBNull(targetWeightIndex))
                batch.IsTargetWeightRange = reader.GetBoolean(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("MinTargetWeight");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.MinTargetWeight = reader.GetDecimal(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("MaxTargetWeight");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.MaxTargetWeight = reader.GetDecimal(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("TargetVolume");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.TargetVolume = reader.GetDecimal(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("QCVolume");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.QCVolume = reader.GetDecimal(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("VolumeTestItem");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.VolumeTestItem = reader.GetString(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("CatchWeight");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.CatchWeight = reader.GetDecimal(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("CatchWeightUnitID");

            // CatchWeightUnitID is read as an integer with GetInt32, unlike the decimal
            // CatchWeight just before it.
            if (!reader.IsDBNull(targetWeightIndex))
                batch.CatchWeightUnitID = reader.GetInt32(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("Value1");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.Value1 = reader.GetString(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("Value2");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.Value2 = reader.GetString(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("Value3");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.Value3 = reader.GetString(targetWeightIndex);

            // A new Batch is returned on each call; properties whose columns were NULL carry
            // whatever the Batch constructor gave them.
            return batch;
        }

        #endregion
    }

}
