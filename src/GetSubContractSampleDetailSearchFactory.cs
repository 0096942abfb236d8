/*
 * Builds one SubContractSampleDetail per row of the paged search results. It reads RCount plus the
 * ten detail columns by name, and copies each value only when it is not database NULL. NULL
 * columns leave the entity's initial values in place. Every listed column, RCount included, must
 * appear in the row or GetOrdinal throws.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;
    
    internal class GetSubContractSampleDetailSearchFactory : IDomainObjectFactory<SubContractSampleDetail>
    {
        #region Constructors
        #endregion

        #region Public Methods

        /// <summary>
        /// Maps the reader's current row only; iterating the result set and gathering the entities
        /// is up to the caller.
        /// </summary>
        public SubContractSampleDetail Construct(IDataReader reader)
        {            
            SubContractSampleDetail subContractSampleDetail = new SubContractSampleDetail();
            
            // RCount is read only by this search reader; it must be an int column in the search
            // procedure's output, and a NULL value leaves the property unset.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
                subContractSampleDetail.RCount = reader.GetInt32(rCountOrdinal);

            // Columns are matched by name, so the search procedure may return them in any order as
            // long as every name is present.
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

            // Flags is read with GetInt32 while the key columns use GetInt64, so the column's
            // stored type has to line up with each getter.
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                subContractSampleDetail.Flags = reader.GetInt32(flagsOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                subContractSampleDetail.CreatedBy = reader.GetString(createdByOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                subContractSampleDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            // The audit strings and dates are copied only when non-null; otherwise the entity
            // keeps its defaults.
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
