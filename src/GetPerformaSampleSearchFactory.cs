/*
 * Maps the current reader row to a new PerformaSample, one column per property, using the same
 * look-up, NULL test and typed read for each. Columns that hold NULL are skipped, so the matching
 * property keeps the value a fresh PerformaSample starts with. The column set lines up with the
 * parameters that the insert and update factories send, including PerformaSampleID.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPerformaSampleSearchFactory : IDomainObjectFactory<PerformaSample>
    {
        /// <summary>
        /// All eleven column names must be present in the result set, because GetOrdinal fails on a
        /// missing name before the NULL test can run.
        /// </summary>
        public PerformaSample Construct(IDataReader reader)
        {
            PerformaSample performaSample = new PerformaSample();
            int performaSampleIDOrdinal = reader.GetOrdinal("PerformaSampleID");
            if (!reader.IsDBNull(performaSampleIDOrdinal))
            {
                performaSample.PerformaSampleID = reader.GetInt32(performaSampleIDOrdinal);
            }
            int performaIDOrdinal = reader.GetOrdinal("PerformaID");
            if (!reader.IsDBNull(performaIDOrdinal))
            {
                performaSample.PerformaID = reader.GetInt32(performaIDOrdinal);
            }
            int sampleNameOrdinal = reader.GetOrdinal("SampleName");
            if (!reader.IsDBNull(sampleNameOrdinal))
            {
                performaSample.SampleName = reader.GetString(sampleNameOrdinal);
            }
            int sampleCategoryIDOrdinal = reader.GetOrdinal("SampleCategoryID");
            if (!reader.IsDBNull(sampleCategoryIDOrdinal))
            {
                performaSample.SampleCategoryID = reader.GetInt32(sampleCategoryIDOrdinal);
            }
            int sampleSequenceOrdinal = reader.GetOrdinal("SampleSequence");
            if (!reader.IsDBNull(sampleSequenceOrdinal))
            {
                performaSample.SampleSequence = new int?(reader.GetInt32(sampleSequenceOrdinal));
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                performaSample.Flags = new int?(reader.GetInt32(flagsOrdinal));
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                performaSample.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                performaSample.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                performaSample.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                performaSample.LastUpdatedOn = new DateTime?(reader.GetDateTime(lastUpdatedOnOrdinal));
            }
            // SampleNameValue is a separate text column from SampleName; the two are copied
            // independently and either can be NULL.
            int sampleNameValueOrdinal = reader.GetOrdinal("SampleNameValue");
            if (!reader.IsDBNull(sampleNameValueOrdinal))
            {
                performaSample.SampleNameValue = reader.GetString(sampleNameValueOrdinal);
            }
            // The reader stays on the same row; moving to the next row is left to the caller.
            return performaSample;
        }
    }
}
