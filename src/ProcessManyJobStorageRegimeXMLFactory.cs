/*
 * Builds one JobStorageRegime entity from the current row of a data reader.
 * JobStorageRegimeRepository.ProcessManyJobStorageRegimeXML passes it to Find as the row mapper
 * for the ProcessManyJobStorageRegimeXML procedure. Each column is looked up by name, checked for
 * null, and read with a typed getter into the matching property.
 */
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless and not sealed; the repository creates one per call.
    /// </summary>
    internal class ProcessManyJobStorageRegimeXMLFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime>
    {
        #region IDomainObjectFactory<T> Members

        //This method should map the columns of a DataReader to the properties of your domain object.
        /// <summary>
        /// User specific method to create domain object.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>The JobStorageRegime built from the current row of the reader.</returns>
        public BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime Construct(System.Data.IDataReader reader)
        {
            // Starts from a new entity, so any property whose column is null keeps that entity's
            // default value.
            BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime jobStorageRegimes = new BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime();

            // Columns are found by name, so their order in the result set does not matter. Every
            // listed column must be present, because GetOrdinal fails when a name is missing.
            int jobStorageRegimeIDIndex = reader.GetOrdinal("JobStorageRegimeID");
            if (!reader.IsDBNull(jobStorageRegimeIDIndex))
                jobStorageRegimes.JobStorageRegimeID = reader.GetInt32(jobStorageRegimeIDIndex);

            // JobID is read with GetInt64, while most ID columns use GetInt32; each getter needs
            // the column's actual type and fails on a mismatch such as bigint read as int.
            int jobIDIndex = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDIndex))
                jobStorageRegimes.JobID = reader.GetInt64(jobIDIndex);

            int clientStorageConfigurationIDIndex = reader.GetOrdinal("ClientStorageConfigurationID");
            if (!reader.IsDBNull(clientStorageConfigurationIDIndex))
                jobStorageRegimes.ClientStorageConfigurationID = reader.GetInt32(clientStorageConfigurationIDIndex);

            int sampleTypeIDIndex = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(sampleTypeIDIndex))
                jobStorageRegimes.SampleTypeID = reader.GetInt32(sampleTypeIDIndex);

            int storageActionIDIndex = reader.GetOrdinal("StorageActionID");
            if (!reader.IsDBNull(storageActionIDIndex))
                jobStorageRegimes.StorageActionID = reader.GetInt32(storageActionIDIndex);

            int storageMaterialTypeIDIndex = reader.GetOrdinal("StorageMaterialTypeID");
            if (!reader.IsDBNull(storageMaterialTypeIDIndex))
                jobStorageRegimes.StorageMaterialTypeID = reader.GetInt32(storageMaterialTypeIDIndex);

            // Text columns are read with GetString, so they must come back as character data.
            int commentsIndex = reader.GetOrdinal("Comments");
            if (!reader.IsDBNull(commentsIndex))
                jobStorageRegimes.Comments = reader.GetString(commentsIndex);

            // FreeDays and HoldDays are read as Int32 counts; null leaves them at the entity's
            // default.
            int FreeDaysIndex = reader.GetOrdinal("FreeDays");
            if (!reader.IsDBNull(FreeDaysIndex))
                jobStorageRegimes.FreeDays = reader.GetInt32(FreeDaysIndex);

            int HoldDaysIndex = reader.GetOrdinal("HoldDays");
            if (!reader.IsDBNull(HoldDaysIndex))
                jobStorageRegimes.HoldDays = reader.GetInt32(HoldDaysIndex);

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
                jobStorageRegimes.Flags = reader.GetInt32(flagsIndex);

            // The date columns (LastUpdatedOn, CreatedOn, IntoStoreOn, OutOfStoreOn) use
            // GetDateTime and must hold a date/time type.
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
                jobStorageRegimes.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);

            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex))
                jobStorageRegimes.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);

            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
                jobStorageRegimes.CreatedOn = reader.GetDateTime(CreatedOnIndex);

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                jobStorageRegimes.CreatedBy = reader.GetString(createdByIndex);

            int IntoStoreByIndex = reader.GetOrdinal("IntoStoreBy");
            if (!reader.IsDBNull(IntoStoreByIndex))
                jobStorageRegimes.IntoStoreBy = reader.GetString(IntoStoreByIndex);

            int IntoStoreOnIndex = reader.GetOrdinal("IntoStoreOn");
            if (!reader.IsDBNull(IntoStoreOnIndex))
                jobStorageRegimes.IntoStoreOn = reader.GetDateTime(IntoStoreOnIndex);

            int outOfStoreByIndex = reader.GetOrdinal("OutOfStoreBy");
            if (!reader.IsDBNull(outOfStoreByIndex))
                jobStorageRegimes.OutOfStoreBy = reader.GetString(outOfStoreByIndex);

            int outOfStoreOnIndex = reader.GetOrdinal("OutOfStoreOn");
            if (!reader.IsDBNull(outOfStoreOnIndex))
                jobStorageRegimes.OutOfStoreOn = reader.GetDateTime(outOfStoreOnIndex);

            // SampleID is the other Int64 column, alongside JobID.
            int sampleIDIndex = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(sampleIDIndex))
                jobStorageRegimes.SampleID = reader.GetInt64(sampleIDIndex);

            int belongsToIndex = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToIndex))
                jobStorageRegimes.BelongsTo = reader.GetString(belongsToIndex);

            int recordIDIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDIndex))
                jobStorageRegimes.RecordID = reader.GetString(recordIDIndex);

            // RecordID and ActionRequired are read as strings, even though RecordID's name
            // suggests a number.
            int actionrequiredIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionrequiredIndex))
                jobStorageRegimes.ActionRequired = reader.GetString(actionrequiredIndex);

            // Returns the filled entity; the reader is left positioned on the same row.
            return jobStorageRegimes;
        }

        #endregion
    }
}
