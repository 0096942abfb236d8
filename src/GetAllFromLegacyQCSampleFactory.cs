/*
 * Builds one LegacyQCSample from the current row of a data reader, for the procedure that returns
 * all samples. Each of the eight columns is found by name and tested for DBNull, and only non-null
 * values are copied into the matching property with a typed getter. A null column leaves its
 * property at whatever the new object already holds. The reader must already be positioned on a
 * row, and this method neither advances nor closes it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromLegacyQCSampleFactory : IDomainObjectFactory<LegacyQCSample> 
    {
        #region IDomainObjectFactory<LegacyQCSample> Members

        public LegacyQCSample Construct(IDataReader reader)
        {
            var legacyqcsample = new LegacyQCSample();

            // Columns are looked up by name, so their order in the result set does not matter, but
            // a column that is absent makes GetOrdinal fail.
            var ordinalClientSampleNo = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordinalClientSampleNo))
            {
                legacyqcsample.ClientSampleNo =  reader.GetString(ordinalClientSampleNo);
            }
            var ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                legacyqcsample.CreatedBy =  reader.GetString(ordinalCreatedBy);
            }
            var ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                legacyqcsample.CreatedOn =  reader.GetDateTime(ordinalCreatedOn);
            }
            var ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                legacyqcsample.Flags =  reader.GetInt32(ordinalFlags);
            }
            var ordinalJobName = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(ordinalJobName))
            {
                legacyqcsample.JobName =  reader.GetString(ordinalJobName);
            }
            var ordinalLegacyQCSampleID = reader.GetOrdinal("LegacyQCSampleID");
            if (!reader.IsDBNull(ordinalLegacyQCSampleID))
            {
                legacyqcsample.LegacyQCSampleID =  reader.GetInt64(ordinalLegacyQCSampleID);
            }
            var ordinalSampleBarcode = reader.GetOrdinal("SampleBarcode");
            if (!reader.IsDBNull(ordinalSampleBarcode))
            {
                legacyqcsample.SampleBarcode =  reader.GetInt64(ordinalSampleBarcode);
            }
            var ordinalClientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinalClientID))
            {
                legacyqcsample.ClientID =  reader.GetInt32(ordinalClientID);
            }

            // A new object is returned for every row, even one whose columns are all null, so
            // callers never get null from here.
            return legacyqcsample;
        }

        #endregion
    }
}
