/*
 * Builds one Batch from the current row of a reader returned by a batch search. It reads 43
 * columns by name and copies each non-NULL value onto a new entity. Columns that are NULL leave
 * the matching property at whatever new Batch() gives it. Construct only reads the current row and
 * never advances the reader, and it looks up column positions afresh on every call.
 */
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetBatchSearchFactory : IDomainObjectFactory<Batch>
    {
        #region IDomainObjectFactory<Batch> Members

        /// <summary>
        /// Each call creates a new Batch, so entities returned for different rows never share
        /// state. The reader must already be positioned on a row.
        /// </summary>
        public Batch Construct(System.Data.IDataReader reader)
        {
            Batch entity = new Batch();
            // Every column named in this method must exist in the result set, since GetOrdinal
            // throws for an unknown name. A column added here must also be returned by the search
            // procedure.
            int indexRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(indexRCount))
            {
                entity.RCount = reader.GetInt32(indexRCount);
            }
            // BatchID and, further down, TemplateBatchID are read with GetInt64, so those columns
            // must be 64-bit integers; the typed getter does not widen a 32-bit column.
            int indexBatchID = reader.GetOrdinal("BatchID");
            if (!reader.IsDBNull(indexBatchID))
            {
                entity.BatchID = reader.GetInt64(indexBatchID);
            }
            int indexLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(indexLocationID))
            {
                entity.LocationID = reader.GetInt32(indexLocationID);
            }
            int indexPrefix = reader.GetOrdinal("Prefix");
            if (!reader.IsDBNull(indexPrefix))
            {
                entity.Prefix = reader.GetString(indexPrefix);
            }
            int indexName = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(indexName))
            {
                entity.Name = reader.GetString(indexName);
            }
            int indexStatusID = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(indexStatusID))
            {
                entity.StatusID = reader.GetInt32(indexStatusID);
            }
            // BatchStartDate, BatchFinishDate, CreatedOn, LastModifiedOn and the received,
            // approved, reported, cancelled and locked dates all use GetDateTime. So they come
            // back as date-time columns, even though the search takes its start and finish dates
            // as strings.
            int indexBatchStartDate = reader.GetOrdinal("BatchStartDate");
            if (!reader.IsDBNull(indexBatchStartDate))
            {
                entity.BatchStartDate = reader.GetDateTime(indexBatchStartDate);
            }
            int indexBatchFinishDate = reader.GetOrdinal("BatchFinishDate");
            if (!reader.IsDBNull(indexBatchFinishDate))
            {
                entity.BatchFinishDate = reader.GetDateTime(indexBatchFinishDate);
            }
            int indexBatchSize = reader.GetOrdinal("BatchSize");
            if (!reader.IsDBNull(indexBatchSize))
            {
                entity.BatchSize = reader.GetInt32(indexBatchSize);
            }
            int indexDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(indexDescription))
            {
                entity.Description = reader.GetString(indexDescription);
            }
            int indexComment = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(indexComment))
            {
                entity.Comment = reader.GetString(indexComment);
            }
            int indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                entity.CreatedBy = reader.GetString(indexCreatedBy);
            }
            int indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                entity.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }
            int indexLastModifiedBy = reader.GetOrdinal("LastModifiedBy");
            if (!reader.IsDBNull(indexLastModifiedBy))
            {
                entity.LastModifiedBy = reader.GetString(indexLastModifiedBy);
            }
            int indexLastModifiedOn = reader.GetOrdinal("LastModifiedOn");
            if (!reader.IsDBNull(indexLastModifiedOn))
            {
                entity.LastModifiedOn = reader.GetDateTime(indexLastModifiedOn);
            }
            int indexFlag = reader.GetOrdinal("Flag");
            if (!reader.IsDBNull(indexFlag))
            {
                entity.Flag = reader.GetInt32(indexFlag);
            }
            // Active here, and IsLocked below, are read with GetBoolean, which expects a bit
            // column.
            int indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive))
            {
                entity.Active = reader.GetBoolean(indexActive);
            }
            int indexTemplateBatchID = reader.GetOrdinal("TemplateBatchID");
            if (!reader.IsDBNull(indexTemplateBatchID))
            {
                entity.TemplateBatchID = reader.GetInt64(indexTemplateBatchID);
            }
            int indexReceivedOn = reader.GetOrdinal("ReceivedOn");
            if (!reader.IsDBNull(indexReceivedOn))
            {
                entity.ReceivedOn = reader.GetDateTime(indexReceivedOn);
            }
            int indexReceivedBy = reader.GetOrdinal("ReceivedBy");
            if (!reader.IsDBNull(indexReceivedBy))
            {
                entity.ReceivedBy = reader.GetString(indexReceivedBy);
            }
            int indexApprovedOn = reader.GetOrdinal("ApprovedOn");
            if (!reader.IsDBNull(indexApprovedOn))
            {
                entity.ApprovedOn = reader.GetDateTime(indexApprovedOn);
            }
            int indexApprovedBy = reader.GetOrdinal("ApprovedBy");
            if (!reader.IsDBNull(indexApprovedBy))
            {
                entity.ApprovedBy = reader.GetString(indexApprovedBy);
            }
            int indexReportedOn = reader.GetOrdinal("ReportedOn");
            if (!reader.IsDBNull(indexReportedOn))
            {
                entity.ReportedOn = reader.GetDateTime(indexReportedOn);
            }
            int indexReportedBy = reader.GetOrdinal("ReportedBy");
            if (!reader.IsDBNull(indexReportedBy))
            {
                entity.ReportedBy = reader.GetString(indexReportedBy);
            }
            int indexCancelledOn = reader.GetOrdinal("CancelledOn");
            if (!reader.IsDBNull(indexCancelledOn))
            {
                entity.CancelledOn = reader.GetDateTime(indexCancelledOn);
            }
            int indexCancelledBy = reader.GetOrdinal("CancelledBy");
            if (!reader.IsDBNull(indexCancelledBy))
            {
                entity.CancelledBy = reader.GetString(indexCancelledBy);
            }
            int indexLockedBy = reader.GetOrdinal("LockedBy");
            if (!reader.IsDBNull(indexLockedBy))
            {
                entity.LockedBy = reader.GetString(indexLockedBy);
            }
            // IsLocked, LockedBy and LockedOn are three separate columns, each copied only when
            // its own value is non-NULL.
            int indexIsLocked = reader.GetOrdinal("IsLocked");
            if (!reader.IsDBNull(indexIsLocked))
            {
                entity.IsLocked = reader.GetBoolean(indexIsLocked);
            }
            int indexLockedOn = reader.GetOrdinal("LockedOn");
            if (!reader.IsDBNull(indexLockedOn))
            {
                entity.LockedOn = reader.GetDateTime(indexLockedOn);
            }
            // NoOfInstruments is the last column read through its own index variable; every column
            // after it reuses indexBatchSize.
            int indexNoOfInstruments = reader.GetOrdinal("NoOfInstruments");
            if (!reader.IsDBNull(indexNoOfInstruments))
            {
                entity.NoOfInstruments = reader.GetInt32(indexNoOfInstruments);
            }
            // From here on, indexBatchSize holds the ordinal of whichever column is being read,
            // not BatchSize. This works only because BatchSize was already copied above. Code
            // added later that expects indexBatchSize to point at BatchSize would instead get the
            // last column looked up, which is Value3's ordinal by the end of the method.
            indexBatchSize = reader.GetOrdinal("TargetWeight");
            if (!reader.IsDBNull(indexBatchSize))
            {
                // TargetWeight, Tolerance, the min and max target weights, TargetVolume, QCVolume
                // and CatchWeight are read with GetDecimal, so those columns must be decimal or
                // numeric.
                entity.TargetWeight = reader.GetDecimal(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("Tolerance");
            if (!reader.IsDBNull(indexBatchSize))
            {
                entity.Tolerance = reader.GetDecimal(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("IsTargetWeightRange");
            if (!reader.IsDBNull(indexBatchSize))
            {
                // IsTargetWeightRange, MinTargetWeight and MaxTargetWeight are copied
                // independently, so a row can supply any mix of them.
                entity.IsTargetWeightRange = reader.GetBoolean(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("MinTargetWeight");
            if (!reader.IsDBNull(indexBatchSize))
            {
                entity.MinTargetWeight = reader.GetDecimal(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("MaxTargetWeight");
            if (!reader.IsDBNull(indexBatchSize))
            {
                entity.MaxTargetWeight = reader.GetDecimal(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("TargetVolume");
            if (!reader.IsDBNull(indexBatchSize))
            {
                entity.TargetVolume = reader.GetDecimal(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("QCVolume");
            if (!reader.IsDBNull(indexBatchSize))
            {
                entity.QCVolume = reader.GetDecimal(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("VolumeTestItem");
            if (!reader.IsDBNull(indexBatchSize))
            {
                // VolumeTestItem is read as a string, although it sits among the numeric volume
                // columns.
                entity.VolumeTestItem = reader.GetString(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("CatchWeight");
            if (!reader.IsDBNull(indexBatchSize))
            {
                entity.CatchWeight = reader.GetDecimal(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("CatchWeightUnitID");
            if (!reader.IsDBNull(indexBatchSize))
            {
                // CatchWeightUnitID is an integer column read next to the decimal CatchWeight;
                // each is set only when its own column is non-NULL.
                entity.CatchWeightUnitID = reader.GetInt32(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("Value1");
            if (!reader.IsDBNull(indexBatchSize))
            {
                // Value1 to Value3 are read as strings and, like every column here, skipped when
                // NULL.
                entity.Value1 = reader.GetString(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("Value2");
            if (!reader.IsDBNull(indexBatchSize))
            {
                entity.Value2 = reader.GetString(indexBatchSize);
            }
            indexBatchSize = reader.GetOrdinal("Value3");
            if (!reader.IsDBNull(indexBatchSize))
            {
                entity.Value3 = reader.GetString(indexBatchSize);
            }

            // The entity is returned even when every column was NULL, so a row never yields a null
            // Batch.
            return entity;
        }

        #endregion
    }
}
