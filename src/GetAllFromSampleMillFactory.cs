/*
 * Copies the reader's current row into a new SampleMill, linking a sample to a mill together with
 * audit stamps. Each column is found by name, skipped when NULL and read with a typed getter that
 * must match the column's stored type. A missing column name makes GetOrdinal throw.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetAllFromSampleMillFactory : IDomainObjectFactory<SampleMill>
    {
        #region IDomainObjectFactory<SampleMill> Members

        public SampleMill Construct(IDataReader reader)
        {
            SampleMill sampleMill = new SampleMill();

            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumnIndex))
            {
                sampleMill.CreatedBy = reader.GetString(createdByColumnIndex);
            }
            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumnIndex))
            {
                sampleMill.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
            }
            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumnIndex))
            {
                sampleMill.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
            }
            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
            {
                sampleMill.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
            }
            int millIDColumnIndex = reader.GetOrdinal("MillID");
            if (!reader.IsDBNull(millIDColumnIndex))
            {
                sampleMill.MillID = reader.GetInt32(millIDColumnIndex);
            }
            int sampleIDColumnIndex = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(sampleIDColumnIndex))
            {
                // SampleID is read with GetInt64, so the column must be a 64-bit integer. MillID
                // and SampleMillID are read as 32-bit values.
                sampleMill.SampleID = reader.GetInt64(sampleIDColumnIndex);
            }
            int sampleMillIDColumnIndex = reader.GetOrdinal("SampleMillID");
            if (!reader.IsDBNull(sampleMillIDColumnIndex))
            {
                sampleMill.SampleMillID = reader.GetInt32(sampleMillIDColumnIndex);
            }

            // A row with only NULLs still yields a SampleMill, with every property at its default.
            return sampleMill;
        }

        #endregion
    }
}
