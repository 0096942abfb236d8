/*
 * Maps each row returned by GetLegacyQCSampleSearch onto a new LegacyQCSample. Besides the eight
 * sample columns read by the other sample factories, it reads RCount first, so the search
 * procedure must include that column or GetOrdinal fails on the first lookup. Each column is found
 * by name, left alone when DBNull and otherwise copied with a getter of the property's width.
 * Positioning the reader stays with the caller.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetLegacyQCSampleSearchFactory : IDomainObjectFactory<LegacyQCSample>
    {
        #region IDomainObjectFactory<LegacyQCSample> Members

        public LegacyQCSample Construct(IDataReader reader)
        {
            var legacyqcsample = new LegacyQCSample();

            var ordinalRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinalRCount))
            {
                // RCount is kept per object, so each row's value lands on that row's sample.
                legacyqcsample.RCount = reader.GetInt32(ordinalRCount);
            }
            var ordinalClientSampleNo = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordinalClientSampleNo))
            {
                legacyqcsample.ClientSampleNo = reader.GetString(ordinalClientSampleNo);
            }
            var ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                legacyqcsample.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            var ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                legacyqcsample.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }
            var ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                legacyqcsample.Flags = reader.GetInt32(ordinalFlags);
            }
            var ordinalJobName = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(ordinalJobName))
            {
                legacyqcsample.JobName = reader.GetString(ordinalJobName);
            }
            var ordinalLegacyQCSampleID = reader.GetOrdinal("LegacyQCSampleID");
            if (!reader.IsDBNull(ordinalLegacyQCSampleID))
            {
                legacyqcsample.LegacyQCSampleID = reader.GetInt64(ordinalLegacyQCSampleID);
            }
            var ordinalSampleBarcode = reader.GetOrdinal("SampleBarcode");
            if (!reader.IsDBNull(ordinalSampleBarcode))
            {
                // SampleBarcode is read as a 64-bit integer, the same width as the ID, and not as
                // text.
                legacyqcsample.SampleBarcode = reader.GetInt64(ordinalSampleBarcode);
            }
            var ordinalClientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinalClientID))
            {
                legacyqcsample.ClientID = reader.GetInt32(ordinalClientID);
            }

            // A row whose columns are all null still returns an object rather than null.
            return legacyqcsample;
        }

        #endregion
    }
}
