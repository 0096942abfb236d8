/*
 * Turns the current row of a data reader into a SubContractSampleDetail entity. It looks up ten
 * columns by name and copies each non-null value onto a fresh entity. Columns that hold database
 * NULL are skipped, so those properties keep whatever value the new entity starts with. The row
 * must carry every one of these column names, or the name lookup throws before the entity is
 * returned.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;
    
    internal class GetAllFromSubContractSampleDetailFactory : IDomainObjectFactory<SubContractSampleDetail>
    {
        #region Constructors
        #endregion

        #region Public Methods

        /// <summary>
        /// Reads only the row the reader is positioned on and never advances it, so the caller
        /// moves the reader between calls and gets one new entity per row.
        /// </summary>
        public SubContractSampleDetail Construct(IDataReader reader)
        {            
            SubContractSampleDetail subContractSampleDetail = new SubContractSampleDetail();
            
            // Looking columns up by name makes the column order in the result set irrelevant. A
            // renamed or absent column makes GetOrdinal throw instead of being skipped.
            int subContractSampleDetailIDOrdinal = reader.GetOrdinal("SubContractSampleDetailID");
            if (!reader.IsDBNull(subContractSampleDetailIDOrdinal))
                subContractSampleDetail.SubContractSampleDetailID = reader.GetInt64(subContractSampleDetailIDOrdinal);

            int subContractIDOrdinal = reader.GetOrdinal("SubContractID");
            if (!reader.IsDBNull(subContractIDOrdinal))
                subContractSampleDetail.SubContractID = reader.GetInt64(subContractIDOrdinal);

            int sourceSampleIDOrdinal = reader.GetOrdinal("SourceSampleID");
            if (!reader.IsDBNull(sourceSampleIDOrdinal))
                subContractSampleDetail.SourceSampleID = reader.GetInt64(sourceSampleIDOrdinal);

            int subContractSampleIDOrdinal = reader.GetOrdinal("SubContractSampleID");
            if (!reader.IsDBNull(subContractSampleIDOrdinal))
                subContractSampleDetail.SubContractSampleID = reader.GetInt64(subContractSampleIDOrdinal);

            int sampleContainerIDOrdinal = reader.GetOrdinal("SampleContainerID");
            if (!reader.IsDBNull(sampleContainerIDOrdinal))
                subContractSampleDetail.SampleContainerID = reader.GetInt64(sampleContainerIDOrdinal);

            // Flags is read as a 32-bit integer while the ID columns above are 64-bit, so each
            // typed getter has to match the type of the column that comes back.
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                subContractSampleDetail.Flags = reader.GetInt32(flagsOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                subContractSampleDetail.CreatedBy = reader.GetString(createdByOrdinal);

            // Each property is assigned only when the column is non-null, so a NULL CreatedOn
            // leaves the entity's own default in place rather than writing DBNull.
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                subContractSampleDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                subContractSampleDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                subContractSampleDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            return subContractSampleDetail;
        }
        #endregion
    }
}
