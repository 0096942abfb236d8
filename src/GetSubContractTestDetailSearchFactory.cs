namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Factory class to construct SubContractTestDetail business entity from a database. 
    /// </summary>
    internal class GetSubContractTestDetailSearchFactory : IDomainObjectFactory<SubContractTestDetail>
    {
        #region Methods

        /// <summary>
        /// Construct a domain object from a database
        /// </summary>
        /// <param name="reader">The reader to read data from the database.</param>
        public SubContractTestDetail Construct(IDataReader reader)
        {
            //// construct a SubContractTestDetail entity
            SubContractTestDetail subContractTestDetail = new SubContractTestDetail();
            
            //// set value for recordcount from the data reader
            int oRecordCount = reader.GetOrdinal("RCount");
            // RCount is read from each row; the search procedure repeats the total match count on
            // every row to support paging.
            if (!reader.IsDBNull(oRecordCount))
            {
                // The reader must return RCount as a 32-bit integer; if it is null the entity's
                // RCount stays at its default.
                subContractTestDetail.RCount = reader.GetInt32(oRecordCount);
            }
                            
            //// set value for subContractTestDetailID from the data reader
            int oSubContractTestDetailID = reader.GetOrdinal("SubContractTestDetailID");
            // Null columns are skipped, so the property keeps its default.
            if (!reader.IsDBNull(oSubContractTestDetailID))
            {
                subContractTestDetail.SubContractTestDetailID = reader.GetInt64(oSubContractTestDetailID);
            }
                            
            //// set value for subContractSampleDetailID from the data reader
            int oSubContractSampleDetailID = reader.GetOrdinal("SubContractSampleDetailID");
            // GetOrdinal throws if the column is absent, so the search result must return every
            // column read here.
            if (!reader.IsDBNull(oSubContractSampleDetailID))
            {
                subContractTestDetail.SubContractSampleDetailID = reader.GetInt64(oSubContractSampleDetailID);
            }
                            
            //// set value for subContractID from the data reader
            int oSubContractID = reader.GetOrdinal("SubContractID");
            if (!reader.IsDBNull(oSubContractID))
            {
                subContractTestDetail.SubContractID = reader.GetInt64(oSubContractID);
            }
                            
            //// set value for sourceTestID from the data reader
            int oSourceTestID = reader.GetOrdinal("SourceTestID");
            if (!reader.IsDBNull(oSourceTestID))
            {
                subContractTestDetail.SourceTestID = reader.GetInt64(oSourceTestID);
            }
                            
            //// set value for subContractTestID from the data reader
            int oSubContractTestID = reader.GetOrdinal("SubContractTestID");
            if (!reader.IsDBNull(oSubContractTestID))
            {
                subContractTestDetail.SubContractTestID = reader.GetInt64(oSubContractTestID);
            }
                            
            //// set value for Flags from the data reader
            int oFlags = reader.GetOrdinal("Flags");
            // Flags must come back as a 32-bit integer.
            if (!reader.IsDBNull(oFlags))
            {
                subContractTestDetail.Flags = reader.GetInt32(oFlags);
            }
                            
            //// set value for createdBy from the data reader
            int oCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(oCreatedBy))
            {
                subContractTestDetail.CreatedBy = reader.GetString(oCreatedBy);
            }
                            
            //// set value for createdOn from the data reader
            int oCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(oCreatedOn))
            {
                subContractTestDetail.CreatedOn = reader.GetDateTime(oCreatedOn);
            }
                            
            //// set value for lastUpdatedBy from the data reader
            int oLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(oLastUpdatedBy))
            {
                subContractTestDetail.LastUpdatedBy = reader.GetString(oLastUpdatedBy);
            }
                            
            //// set value for lastUpdatedOn from the data reader
            int oLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(oLastUpdatedOn))
            {
                subContractTestDetail.LastUpdatedOn = reader.GetDateTime(oLastUpdatedOn);
            }
                            
            //// set value for CostAmount from the data reader
            int oSecondaryCostPrice = reader.GetOrdinal("CostAmount");
            // CostAmount is read as text and is not parsed into a number.
            if (!reader.IsDBNull(oSecondaryCostPrice))
            {
                subContractTestDetail.CostAmount = reader.GetString(oSecondaryCostPrice);
            }
                            
            //// set value for CurrencyID from the data reader
            int oSecondaryCurrencyID = reader.GetOrdinal("CurrencyID");
            // CurrencyID must come back as a 32-bit integer.
            if (!reader.IsDBNull(oSecondaryCurrencyID))
            {
                subContractTestDetail.CurrencyID = reader.GetInt32(oSecondaryCurrencyID);
            }
            
            // The search entity carries RCount in addition to the usual fields.
            return subContractTestDetail;
        }
                    
        #endregion
    }
}
