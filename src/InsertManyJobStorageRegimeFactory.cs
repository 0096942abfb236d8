/*
 * Turns the current row of an IDataReader into a new JobStorageRegime entity, one column at a
 * time. Construct looks up each column's ordinal by name, skips the column when it holds a
 * database NULL, and otherwise copies it into the matching property with a typed getter. It never
 * calls Read, so the caller must position the reader on a row first and advance it between calls;
 * each call yields a separate instance for that row.
 */
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements IDomainObjectFactory for JobStorageRegime and keeps no fields, so one instance
    /// can build entities for any number of rows.
    /// </summary>
    internal class InsertManyJobStorageRegimeFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime>
    {
        /// <summary>
        /// Construct an BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime instance from the supplied IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader to use.</param>
        /// <returns>A BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime instance.</returns>
        public BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime Construct(IDataReader reader)
        {
            // A fresh instance is made per call; every column that turns out to be NULL leaves its
            // property at whatever value this new object starts with.
            BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime jobStorageRegime = new BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime();

            
            
            // Columns are found by name, not position, so the result set may list them in any
            // order, but every named column must be present: a missing name makes GetOrdinal throw
            // before anything is returned.
            Int32 oJobStorageRegimeIDOrdinal = reader.GetOrdinal("JobStorageRegimeID");
                       
            // The IsDBNull check has to come before the typed getter, because reading a NULL
            // column through GetInt32 and the like throws instead of yielding a default.
            if ((reader.IsDBNull(oJobStorageRegimeIDOrdinal) == false))
            {
                jobStorageRegime.JobStorageRegimeID = reader.GetInt32(oJobStorageRegimeIDOrdinal);
            }


            Int32 oJobIDOrdinal = reader.GetOrdinal("JobID");
                       
            if ((reader.IsDBNull(oJobIDOrdinal) == false))
            {
                // JobID is read as a 64-bit integer while most other identifiers here use
                // GetInt32, so each column's type has to match the getter used for it.
                jobStorageRegime.JobID = reader.GetInt64(oJobIDOrdinal);
            }


            Int32 oClientStorageConfigurationIDOrdinal = reader.GetOrdinal("ClientStorageConfigurationID");
                       
            if ((reader.IsDBNull(oClientStorageConfigurationIDOrdinal) == false))
            {
                jobStorageRegime.ClientStorageConfigurationID = reader.GetInt32(oClientStorageConfigurationIDOrdinal);
            }


            Int32 oSampleTypeIDOrdinal = reader.GetOrdinal("SampleTypeID");
                       
            if ((reader.IsDBNull(oSampleTypeIDOrdinal) == false))
            {
                jobStorageRegime.SampleTypeID = reader.GetInt32(oSampleTypeIDOrdinal);
            }


            Int32 oStorageActionIDOrdinal = reader.GetOrdinal("StorageActionID");
                       
            if ((reader.IsDBNull(oStorageActionIDOrdinal) == false))
            {
                jobStorageRegime.StorageActionID = reader.GetInt32(oStorageActionIDOrdinal);
            }


            Int32 oStorageMaterialTypeIDOrdinal = reader.GetOrdinal("StorageMaterialTypeID");
                       
            if ((reader.IsDBNull(oStorageMaterialTypeIDOrdinal) == false))
            {
                jobStorageRegime.StorageMaterialTypeID = reader.GetInt32(oStorageMaterialTypeIDOrdinal);
            }


            Int32 oCommentsOrdinal = reader.GetOrdinal("Comments");
                       
            if ((reader.IsDBNull(oCommentsOrdinal) == false))
            {
                // A NULL Comments column is skipped, so the property keeps its starting value
                // rather than being set to an empty string.
                jobStorageRegime.Comments = reader.GetString(oCommentsOrdinal);
            }


            Int32 oFreeDaysOrdinal = reader.GetOrdinal("FreeDays");
                       
            if ((reader.IsDBNull(oFreeDaysOrdinal) == false))
            {
                jobStorageRegime.FreeDays = reader.GetInt32(oFreeDaysOrdinal);
            }


            Int32 oHoldDaysOrdinal = reader.GetOrdinal("HoldDays");
                       
            if ((reader.IsDBNull(oHoldDaysOrdinal) == false))
            {
                jobStorageRegime.HoldDays = reader.GetInt32(oHoldDaysOrdinal);
            }


            Int32 oFlagsOrdinal = reader.GetOrdinal("Flags");
                       
            if ((reader.IsDBNull(oFlagsOrdinal) == false))
            {
                jobStorageRegime.Flags = reader.GetInt32(oFlagsOrdinal);
            }


            Int32 oLastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
                       
            if ((reader.IsDBNull(oLastUpdatedOnOrdinal) == false))
            {
                // The DateTime is stored exactly as the reader returns it, with no time-zone
                // handling or conversion here.
                jobStorageRegime.LastUpdatedOn = reader.GetDateTime(oLastUpdatedOnOrdinal);
            }


            Int32 oLastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
                       
            if ((reader.IsDBNull(oLastUpdatedByOrdinal) == false))
            {
                jobStorageRegime.LastUpdatedBy = reader.GetString(oLastUpdatedByOrdinal);
            }


            Int32 oCreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
                       
            if ((reader.IsDBNull(oCreatedOnOrdinal) == false))
            {
                jobStorageRegime.CreatedOn = reader.GetDateTime(oCreatedOnOrdinal);
            }


            Int32 oCreatedByOrdinal = reader.GetOrdinal("CreatedBy");
                       
            if ((reader.IsDBNull(oCreatedByOrdinal) == false))
            {
                jobStorageRegime.CreatedBy = reader.GetString(oCreatedByOrdinal);
            }


            Int32 oIntoStoreByOrdinal = reader.GetOrdinal("IntoStoreBy");
                       
            if ((reader.IsDBNull(oIntoStoreByOrdinal) == false))
            {
                jobStorageRegime.IntoStoreBy = reader.GetString(oIntoStoreByOrdinal);
            }


            Int32 oIntoStoreOnOrdinal = reader.GetOrdinal("IntoStoreOn");
                       
            if ((reader.IsDBNull(oIntoStoreOnOrdinal) == false))
            {
                jobStorageRegime.IntoStoreOn = reader.GetDateTime(oIntoStoreOnOrdinal);
            }


            Int32 oOutOfStoreByOrdinal = reader.GetOrdinal("OutOfStoreBy");
                       
            if ((reader.IsDBNull(oOutOfStoreByOrdinal) == false))
            {
                jobStorageRegime.OutOfStoreBy = reader.GetString(oOutOfStoreByOrdinal);
            }


            Int32 oOutOfStoreOnOrdinal = reader.GetOrdinal("OutOfStoreOn");
                       
            if ((reader.IsDBNull(oOutOfStoreOnOrdinal) == false))
            {
                jobStorageRegime.OutOfStoreOn = reader.GetDateTime(oOutOfStoreOnOrdinal);
            }


            Int32 oSampleIDOrdinal = reader.GetOrdinal("SampleID");
                       
            if ((reader.IsDBNull(oSampleIDOrdinal) == false))
            {
                // SampleID is the other 64-bit column, read with GetInt64 like JobID.
                jobStorageRegime.SampleID = reader.GetInt64(oSampleIDOrdinal);
            }


            Int32 oBelongsToOrdinal = reader.GetOrdinal("BelongsTo");
                       
            if ((reader.IsDBNull(oBelongsToOrdinal) == false))
            {
                jobStorageRegime.BelongsTo = reader.GetString(oBelongsToOrdinal);
            }


            Int32 oRecordIDOrdinal = reader.GetOrdinal("RecordID");
                       
            if ((reader.IsDBNull(oRecordIDOrdinal) == false))
            {
                // RecordID is read as a string, not a number, so the column must be a text type
                // for GetString to succeed.
                jobStorageRegime.RecordID = reader.GetString(oRecordIDOrdinal);
            }

           
            // The reader is neither advanced nor closed here; it stays with the caller.
            return jobStorageRegime;
        }
    }
}
