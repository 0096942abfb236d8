/*
 * Materialises the single detail row returned by the lookup by primary key. The same ten named
 * columns are read, and each value is copied onto a new entity only when it is not database NULL,
 * so NULL columns leave the entity's initial values untouched. Every column name must be present
 * in the row, because GetOrdinal throws for an unknown name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;
    
    internal sealed class GetSubContractSampleDetailBySubContractSampleDetailIDFactory : IDomainObjectFactory<SubContractSampleDetail>
    {
        #region Constructors
        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the entity from whatever row the reader currently points at; the reader is not
        /// moved here, so positioning it on the row is the caller's job.
        /// </summary>
        public SubContractSampleDetail Construct(IDataReader reader)
        {            
            SubContractSampleDetail subContractSampleDetail = new SubContractSampleDetail();
            
            // The key column is also guarded against NULL, so a row without an ID still yields an
            // entity whose ID keeps its initial value.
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

            // Flags is the only 32-bit column here; the other numeric columns are read with
            // GetInt64, and each getter needs the column's own type.
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                subContractSampleDetail.Flags = reader.GetInt32(flagsOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                subContractSampleDetail.CreatedBy = reader.GetString(createdByOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                subContractSampleDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            // The string and date audit fields follow the same rule: assigned only when present,
            // otherwise left as the new entity had them.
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
