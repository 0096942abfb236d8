/*
 * Turns the current row returned by GetLegacyQCSampleByLegacyQCSampleID into a LegacyQCSample,
 * reading the same eight columns in the same way as the get-all factory. For each column the
 * ordinal is looked up by name and DBNull is tested, and only non-null values are copied through a
 * typed getter. Null columns leave the property untouched. The reader must already be on a row,
 * and positioning and disposal stay with the caller.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLegacyQCSampleByLegacyQCSampleIDFactory : IDomainObjectFactory<LegacyQCSample>
    {
        #region IDomainObjectFactory<LegacyQCSample> Members

        public LegacyQCSample Construct(IDataReader reader)
        {
            var legacyqcsample = new LegacyQCSample();

            // If a lookup fails because the procedure no longer returns that column, the exception
            // leaves Construct and the partly filled object is discarded.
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
                // The ID column is read like any other column and is not compared with the ID that
                // was requested.
                legacyqcsample.LegacyQCSampleID = reader.GetInt64(ordinalLegacyQCSampleID);
            }
            var ordinalSampleBarcode = reader.GetOrdinal("SampleBarcode");
            if (!reader.IsDBNull(ordinalSampleBarcode))
            {
                legacyqcsample.SampleBarcode = reader.GetInt64(ordinalSampleBarcode);
            }
            var ordinalClientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinalClientID))
            {
                legacyqcsample.ClientID = reader.GetInt32(ordinalClientID);
            }

            // Each call builds a fresh object, so every row maps to its own instance.
            return legacyqcsample;
        }


        #endregion
    }
}
