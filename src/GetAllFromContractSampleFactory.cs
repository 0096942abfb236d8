using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one ContractSample from the current row of the get-all result. Each column is looked
    /// up by name, so column order does not matter, but a missing column makes GetOrdinal throw
    /// IndexOutOfRangeException.
    /// </summary>
    internal class GetAllFromContractSampleFactory : IDomainObjectFactory<ContractSample>
    {
        public ContractSample Construct(IDataReader reader)
        {
            var businessEntityField = new ContractSample();
            var returnOrdinalField = reader.GetOrdinal("ContractSampleID");
            // A DBNull column leaves the property at its default, so a null in the database and an
            // unset property look the same.
            if (!reader.IsDBNull(returnOrdinalField))
            {
                businessEntityField.ContractSampleID = reader.GetInt32(returnOrdinalField);
            }
            var returnOrdinalField2 = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(returnOrdinalField2))
            {
                businessEntityField.ContractID = reader.GetInt32(returnOrdinalField2);
            }
            var returnOrdinalField3 = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(returnOrdinalField3))
            {
                businessEntityField.ProductID = reader.GetInt32(returnOrdinalField3);
            }
            var returnOrdinalField4 = reader.GetOrdinal("ProductGradeID");
            if (!reader.IsDBNull(returnOrdinalField4))
            {
                businessEntityField.ProductGradeID = reader.GetInt32(returnOrdinalField4);
            }
            var returnOrdinalField5 = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(returnOrdinalField5))
            {
                businessEntityField.ClientSampleNo = reader.GetString(returnOrdinalField5);
            }
            var returnOrdinalField6 = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(returnOrdinalField6))
            {
                businessEntityField.Description = reader.GetString(returnOrdinalField6);
            }
            var returnOrdinalField7 = reader.GetOrdinal("SamplingPointID");
            if (!reader.IsDBNull(returnOrdinalField7))
            {
                businessEntityField.SamplingPointID = reader.GetInt32(returnOrdinalField7);
            }
            var returnOrdinalField8 = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(returnOrdinalField8))
            {
                businessEntityField.SampleTypeID = reader.GetInt32(returnOrdinalField8);
            }
            var returnOrdinalField9 = reader.GetOrdinal("Source");
            if (!reader.IsDBNull(returnOrdinalField9))
            {
                businessEntityField.Source = reader.GetString(returnOrdinalField9);
            }
            var returnOrdinalField10 = reader.GetOrdinal("SampleMethod");
            if (!reader.IsDBNull(returnOrdinalField10))
            {
                businessEntityField.SampleMethod = reader.GetString(returnOrdinalField10);
            }
            var returnOrdinalField11 = reader.GetOrdinal("Accreditation");
            if (!reader.IsDBNull(returnOrdinalField11))
            {
                businessEntityField.Accreditation = reader.GetString(returnOrdinalField11);
            }
            var returnOrdinalField12 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(returnOrdinalField12))
            {
                businessEntityField.Flags = reader.GetInt32(returnOrdinalField12);
            }
            var returnOrdinalField13 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(returnOrdinalField13))
            {
                // GetDateTime requires the column to be a date/time type; any other type throws
                // InvalidCastException.
                businessEntityField.CreatedOn = reader.GetDateTime(returnOrdinalField13);
            }
            var returnOrdinalField14 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(returnOrdinalField14))
            {
                businessEntityField.CreatedBy = reader.GetString(returnOrdinalField14);
            }
            var returnOrdinalField15 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(returnOrdinalField15))
            {
                businessEntityField.LastUpdatedOn = reader.GetDateTime(returnOrdinalField15);
            }
            var returnOrdinalField16 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(returnOrdinalField16))
            {
                businessEntityField.LastUpdatedBy = reader.GetString(returnOrdinalField16);
            }
            return businessEntityField;
        }
    }
}
