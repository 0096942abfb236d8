/*
 * Builds a ContractSample from the current row of the GetContractSampleSearch result. It reads the
 * RCount column first, then the same columns as the other row factories.
 * ContractSampleRepository.GetContractSampleSearch pairs it with
 * GetContractSampleSearchSelectionFactory through the base Find, so it runs once per returned row.
 * Each column is located by name and copied only when not NULL.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetContractSampleSearchFactory : IDomainObjectFactory<ContractSample>
    {
        /// <summary>
        /// RCount is part of this result set, so the search procedure must return that column on
        /// every row, or GetOrdinal throws IndexOutOfRangeException.
        /// </summary>
        public ContractSample Construct(IDataReader reader)
        {
            var businessEntityField = new ContractSample();
            var rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
            {
                // Copied into the entity's RCount property as the row gives it; the value is not
                // interpreted here.
                businessEntityField.RCount = reader.GetInt32(rCountOrdinal);
            }
            var contractSampleIDOrdinal = reader.GetOrdinal("ContractSampleID");
            // Guarded because GetInt32 on a NULL column throws.
            if (!reader.IsDBNull(contractSampleIDOrdinal))
            {
                businessEntityField.ContractSampleID = reader.GetInt32(contractSampleIDOrdinal);
            }
            var contractIDOrdinal = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(contractIDOrdinal))
            {
                businessEntityField.ContractID = reader.GetInt32(contractIDOrdinal);
            }
            var productIDOrdinal = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(productIDOrdinal))
            {
                businessEntityField.ProductID = reader.GetInt32(productIDOrdinal);
            }
            var productGradeIDOrdinal = reader.GetOrdinal("ProductGradeID");
            if (!reader.IsDBNull(productGradeIDOrdinal))
            {
                businessEntityField.ProductGradeID = reader.GetInt32(productGradeIDOrdinal);
            }
            var clientSampleNoOrdinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(clientSampleNoOrdinal))
            {
                // GetString needs a character column, otherwise it throws InvalidCastException.
                businessEntityField.ClientSampleNo = reader.GetString(clientSampleNoOrdinal);
            }
            var descriptionOrdinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionOrdinal))
            {
                businessEntityField.Description = reader.GetString(descriptionOrdinal);
            }
            var samplingPointIDOrdinal = reader.GetOrdinal("SamplingPointID");
            if (!reader.IsDBNull(samplingPointIDOrdinal))
            {
                businessEntityField.SamplingPointID = reader.GetInt32(samplingPointIDOrdinal);
            }
            var sampleTypeIDOrdinal = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(sampleTypeIDOrdinal))
            {
                businessEntityField.SampleTypeID = reader.GetInt32(sampleTypeIDOrdinal);
            }
            var sourceOrdinal = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(sourceOrdinal))
            {
                businessEntityField.Source = reader.GetString(sourceOrdinal);
            }
            var sampleMethodOrdinal = reader.GetOrdinal("SampleMethod");
            if (!reader.IsDBNull(sampleMethodOrdinal))
            {
                businessEntityField.SampleMethod = reader.GetString(sampleMethodOrdinal);
            }
            var accreditationOrdinal = reader.GetOrdinal("Accreditation");
            if (!reader.IsDBNull(accreditationOrdinal))
            {
                businessEntityField.Accreditation = reader.GetString(accreditationOrdinal);
            }
            var flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                businessEntityField.Flags = reader.GetInt32(flagsOrdinal);
            }
            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                // GetDateTime needs a date/time column.
                businessEntityField.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            var createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                businessEntityField.CreatedBy = reader.GetString(createdByOrdinal);
            }
            var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                businessEntityField.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                businessEntityField.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            // Each row produces its own entity, so the RCount value is repeated on every entity
            // built from the page.
            return businessEntityField;
        }
    }
}
