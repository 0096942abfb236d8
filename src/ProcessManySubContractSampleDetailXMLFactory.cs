/*
 * Builds one SubContractSampleDetail from each row returned by the batch XML procedure. It reads
 * the ten standard detail columns plus ActionRequired by name and copies each value only when it
 * is not database NULL. Properties whose column is NULL keep the new entity's initial values. Each
 * of the eleven names must be present in the result set or the lookup throws.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;
    
    internal class ProcessManySubContractSampleDetailXMLFactory : IDomainObjectFactory<SubContractSampleDetail>
    {
        #region Constructors
        #endregion

        #region Public Methods

        /// <summary>
        /// Maps the reader's current row and returns it; moving through the rows is left to the
        /// caller.
        /// </summary>
        public SubContractSampleDetail Construct(IDataReader reader)
        {            
            SubContractSampleDetail subContractSampleDetail = new SubContractSampleDetail();
            
            // Lookup by name means column order does not matter, but a missing or renamed column
            // fails here instead of being quietly skipped.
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

            // Flags is the 32-bit column; the ID columns are read as 64-bit, and each getter must
            // match the stored type.
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                subContractSampleDetail.Flags = reader.GetInt32(flagsOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                subContractSampleDetail.CreatedBy = reader.GetString(createdByOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                subContractSampleDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                subContractSampleDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                subContractSampleDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            // ActionRequired is read only for this batch operation and is copied as a string; a
            // NULL leaves the property at its initial value.
            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
                subContractSampleDetail.ActionRequired = reader.GetString(actionRequiredOrdinal);

            return subContractSampleDetail;
        }
        #endregion
    }
}
