/*
 * Reads the current row of a data reader into a new Batch, column by column, with the same column
 * names and getter types as GetAllFromBatchFactory. Each column is located by name, tested for
 * database NULL, and only then read with a getter matching the property's type, so a NULL leaves
 * that property as constructed. The reader must already sit on a row and must expose every one of
 * these columns. An absent column throws from GetOrdinal before any Batch is returned, even though
 * earlier properties were already filled.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and without fields, so Construct depends only on the reader passed in, and one
    /// instance can be reused across rows.
    /// </summary>
    internal sealed class GetBatchByBatchIDFactory : IDomainObjectFactory<Batch>
    {
        #region Public Methods

        /// <summary>
        /// Maps exactly one row: call it after the caller's Read has returned true. With no current
        /// row, the reads here fail instead of producing a Batch.
        /// </summary>
        public Batch Construct(IDataReader reader)
        {
            var batch = new Batch();

            // The ordinal is fetched first because both IsDBNull and the typed getters take a
            // column index, not a name.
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

            // A NULL start date leaves BatchStartDate untouched here, while the update command
            // sends BatchStartDate without a null check.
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

            // The column is named NoOfInstruments, matching the capitalised parameter name the
            // update command uses.
            int noOfInstrumentsIndex = reader.GetOrdinal("NoOfInstruments");

            if (!reader.IsDBNull(noOfInstrumentsIndex))
                batch.NoOfInstruments = reader.GetInt32(noOfInstrumentsIndex);

            // Weight, tolerance and volume columns are read with GetDecimal, the type the update
            // command sends as DbType.Currency.
            int targetWeightIndex = reader.GetOrdinal("TargetWeight");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.TargetWeight = reader.GetDecimal(targetWeightIndex);

            // The TargetWeight ordinal variable is reassigned for every column that follows. Each
            // IsDBNull check and read uses the ordinal just assigned, so the pairing holds only
            // while each assignment stays directly above its read.
            targetWeightIndex = reader.GetOrdinal("Tolerance");

            if (!reader.IsDBNull(targetWeightIndex))
                batch.Tolerance = reader.GetDecimal(targetWeightIndex);

            targetWeightIndex = reader.GetOrdinal("IsTargetWeightRange");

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

            // The caller gets a new Batch per call; nothing from the reader is kept once this
            // returns.
            return batch;
        }

        #endregion
    }

}
