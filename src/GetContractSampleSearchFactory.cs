using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps a search result row, which has an extra RCount column besides the entity columns.
    /// </summary>
    internal class GetContractSampleSearchFactory : IDomainObjectFactory<ContractSample>
    {
        public ContractSample Construct(IDataReader reader)
        {
            var businessEntityField = new ContractSample();
            // RCount is read on every row, so the search procedure must return it in each row, not
            // only in the first.
            var returnOrdinalField = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(returnOrdinalField))
            {
                businessEntityField.RCount = reader.GetInt32(returnOrdinalField);
            }
            var returnOrdinalField2 = reader.GetOrdinal("ContractSampleID");
            if (!reader.IsDBNull(returnOrdinalField2))
            {
                businessEntityField.ContractSampleID = reader.GetInt32(returnOrdinalField2);
            }
            var returnOrdinalField3 = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(returnOrdinalField3))
            {
                businessEntityField.ContractID = reader.GetInt32(returnOrdinalField3);
            }
            var returnOrdinalField4 = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(returnOrdinalField4))
            {
                businessEntityField.ProductID = reader.GetInt32(returnOrdinalField4);
            }
            var returnOrdinalField5 = reader.GetOrdinal("ProductGradeID");
            if (!reader.IsDBNull(returnOrdinalField5))
            {
                businessEntityField.ProductGradeID = reader.GetInt32(returnOrdinalField5);
            }
            var returnOrdinalField6 = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(returnOrdinalField6))
            {
                businessEntityField.ClientSampleNo = reader.GetString(returnOrdinalField6);
            }
            var returnOrdinalField7 = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(returnOrdinalField7))
            {
                businessEntityField.Description = reader.GetString(returnOrdinalField7);
            }
            var returnOrdinalField8 = reader.GetOrdinal("SamplingPointID");
            if (!reader.IsDBNull(returnOrdinalField8))
            {
                businessEntityField.SamplingPointID = reader.GetInt32(returnOrdinalField8);
            }
            var returnOrdinalField9 = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(returnOrdinalField9))
            {
                businessEntityField.SampleTypeID = reader.GetInt32(returnOrdinalField9);
            }
            var returnOrdinalField10 = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(returnOrdinalField10))
            {
                businessEntityField.Source = reader.GetString(returnOrdinalField10);
            }
            var returnOrdinalField11 = reader.GetOrdinal("SampleMethod");
            if (!reader.IsDBNull(returnOrdinalField11))
            {
                businessEntityField.SampleMethod = reader.GetString(returnOrdinalField11);
            }
            var returnOrdinalField12 = reader.GetOrdinal("Accreditation");
            if (!reader.IsDBNull(returnOrdinalField12))
            {
                businessEntityField.Accreditation = reader.GetString(returnOrdinalField12);
            }
            var returnOrdinalField13 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(returnOrdinalField13))
            {
                businessEntityField.Flags = reader.GetInt32(returnOrdinalField13);
            }
            var returnOrdinalField14 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(returnOrdinalField14))
            {
                businessEntityField.CreatedOn = reader.GetDateTime(returnOrdinalField14);
            }
            var returnOrdinalField15 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(returnOrdinalField15))
            {
                businessEntityField.CreatedBy = reader.GetString(returnOrdinalField15);
            }
            var returnOrdinalField16 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(returnOrdinalField16))
            {
                businessEntityField.LastUpdatedOn = reader.GetDateTime(returnOrdinalField16);
            }
            var returnOrdinalField17 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(returnOrdinalField17))
            {
                businessEntityField.LastUpdatedBy = reader.GetString(returnOrdinalField17);
            }
            return businessEntityField;
        }
    }
}
