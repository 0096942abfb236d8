/*
 * Maps one row of the invoice-detail search result onto a new InvoiceDetail, column by column.
 * Each column is located by name, passed over when it holds database null, and otherwise read with
 * a getter of fixed type. It reads the same columns as the lookup by InvoiceDetailID plus
 * ClientSampleNo, so the search result set must include that column too. Construct reads only the
 * current row and never calls Read, so the caller drives the loop and gets a new object per row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  
    /// <summary>    
    /// This factory will wrap the query results in an instance of member type   
    /// </summary>
    internal class GetInvoiceDetailSearchFactory : IDomainObjectFactory<InvoiceDetail>
    {
        /// <summary>
        /// This method constructs statement    
        /// </summary>
        /// <param name="reader">The idatareader are used to store the reads use the data access layer </param>
        /// <returns> This returns the search results. </returns>
        public InvoiceDetail Construct(IDataReader reader)
        {
            // create instance of invoiceDetail

            InvoiceDetail invoiceDetailsearchResult = new InvoiceDetail();

            // RCount is copied onto every detail row, so every row of the result set must carry
            // it. The value is whatever the row holds; nothing here counts rows.
            int @rCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(@rCount))
            {
                invoiceDetailsearchResult.RCount = reader.GetInt32(@rCount);
            }

            // A null Active column leaves the property at the new object's starting value rather
            // than setting it to false.
            int @active = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(@active))
            {
                invoiceDetailsearchResult.Active = reader.GetBoolean(@active);
            }

            int @contractDetailID = reader.GetOrdinal("ContractDetailID");
            if (!reader.IsDBNull(@contractDetailID))
            {
                invoiceDetailsearchResult.ContractDetailID = reader.GetInt32(@contractDetailID);
            }
            

            // CostAmount, SubTotal and UnitNum use GetDecimal, and the columns must hold a type it
            // accepts. No figure is derived from another here.
            int @costAmount = reader.GetOrdinal("CostAmount");
            if (!reader.IsDBNull(@costAmount))
            {
                invoiceDetailsearchResult.CostAmount = reader.GetDecimal(@costAmount);
            }
            

            int @costCode = reader.GetOrdinal("CostCode");
            if (!reader.IsDBNull(@costCode))
            {
                invoiceDetailsearchResult.CostCode = reader.GetString(@costCode);
            }

            int @costDesc = reader.GetOrdinal("CostDesc");
            if (!reader.IsDBNull(@costDesc))
            {
                invoiceDetailsearchResult.CostDesc = reader.GetString(@costDesc);
            }
            

            // CostItemUnitID, ContractDetailID and InvoiceDetailID are 32-bit reads, so values
            // outside the Int32 range cannot come through these columns.
            int @costItemUnitID = reader.GetOrdinal("CostItemUnitID");
            if (!reader.IsDBNull(@costItemUnitID))
            {
                invoiceDetailsearchResult.CostItemUnitID = reader.GetInt32(@costItemUnitID);
            }
            

            int @createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(@createdBy))
            {
                invoiceDetailsearchResult.CreatedBy = reader.GetString(@createdBy);
            }
            

            // Audit timestamps are read with GetDateTime. A null one keeps the starting value of a
            // new InvoiceDetail, so that value is what callers see for a missing stamp.
            int @createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(@createdOn))
            {
                invoiceDetailsearchResult.CreatedOn = reader.GetDateTime(@createdOn);
            }
            

            int @invoiceDetailID = reader.GetOrdinal("InvoiceDetailID");
            if (!reader.IsDBNull(@invoiceDetailID))
            {
                invoiceDetailsearchResult.InvoiceDetailID = reader.GetInt32(@invoiceDetailID);
            }
           

            int @invoiceID = reader.GetOrdinal("InvoiceID");
            if (!reader.IsDBNull(@invoiceID))
            {
                invoiceDetailsearchResult.InvoiceID = reader.GetInt32(@invoiceID);
            }
            

            // JobID is read with GetInt64, the only 64-bit identifier in this row. Its column must
            // hold a bigint-sized integer even when the value is small.
            int @jobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(@jobID))
            {
                invoiceDetailsearchResult.JobID = reader.GetInt64(@jobID);
            }
           

            int @lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(@lastUpdatedBy))
            {
                invoiceDetailsearchResult.LastUpdatedBy = reader.GetString(@lastUpdatedBy);
            }
            

            int @lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(@lastUpdatedOn))
            {
                invoiceDetailsearchResult.LastUpdatedOn = reader.GetDateTime(@lastUpdatedOn);
            }
            

            int @subTotal = reader.GetOrdinal("SubTotal");
            if (!reader.IsDBNull(@subTotal))
            {
                invoiceDetailsearchResult.SubTotal = reader.GetDecimal(@subTotal);
            }
            

            int @unitNum = reader.GetOrdinal("UnitNum");
            if (!reader.IsDBNull(@unitNum))
            {
                invoiceDetailsearchResult.UnitNum = reader.GetDecimal(@unitNum);
            }

            // GST is taken as an integer, matching the other InvoiceDetail factories, so every
            // result set feeding these factories must type GST the same way.
            int @gST = reader.GetOrdinal("GST");
            if (!reader.IsDBNull(@gST))
            {
                invoiceDetailsearchResult.GST = reader.GetInt32(@gST);
            }

            // Seven storage columns follow, each a 32-bit integer copied unchanged. Billable days
            // are not worked out from days held or from the sample count here.
            int @storageMaterialTypeID = reader.GetOrdinal("StorageMaterialTypeID");
            if (!reader.IsDBNull(@storageMaterialTypeID))
            {
                invoiceDetailsearchResult.StorageMaterialTypeID = reader.GetInt32(@storageMaterialTypeID);
            }
            int @storageActionID = reader.GetOrdinal("StorageActionID");
            if (!reader.IsDBNull(@storageActionID))
            {
                invoiceDetailsearchResult.StorageActionID = reader.GetInt32(@storageActionID);
            }
            int @storageDaysBillable = reader.GetOrdinal("StorageDaysBillable");
            if (!reader.IsDBNull(@storageDaysBillable))
            {
                invoiceDetailsearchResult.StorageDaysBillable = reader.GetInt32(@storageDaysBillable);
            }
            int @storageDaysHeld = reader.GetOrdinal("StorageDaysHeld");
            if (!reader.IsDBNull(@storageDaysHeld))
            {
                invoiceDetailsearchResult.StorageDaysHeld = reader.GetInt32(@storageDaysHeld);
            }
            int @storageSampleCount = reader.GetOrdinal("StorageSampleCount");
            if (!reader.IsDBNull(@storageSampleCount))
            {
                invoiceDetailsearchResult.StorageSampleCount = reader.GetInt32(@storageSampleCount);
            }
            int @storageFlag = reader.GetOrdinal("StorageFlag");
            if (!reader.IsDBNull(@storageFlag))
            {
                invoiceDetailsearchResult.StorageFlag = reader.GetInt32(@storageFlag);
            }
            int @jobStorageRegimeID = reader.GetOrdinal("JobStorageRegimeID");
            if (!reader.IsDBNull(@jobStorageRegimeID))
            {
                invoiceDetailsearchResult.JobStorageRegimeID = reader.GetInt32(@jobStorageRegimeID);
            }
            // NoOfUnits is read as an integer and is independent of the decimal UnitNum. Nothing
            // checks that the two agree.
            int @noOfUnits = reader.GetOrdinal("NoOfUnits");
            if (!reader.IsDBNull(@noOfUnits))
            {
                invoiceDetailsearchResult.NoOfUnits = reader.GetInt32(@noOfUnits);
            }
            // The discount columns are stored as they stand. DiscountType is free text, and
            // neither Discount nor DiscountValue is applied to SubTotal.
            int @discount = reader.GetOrdinal("Discount");
            if (!reader.IsDBNull(@discount))
            {
                invoiceDetailsearchResult.Discount = reader.GetDecimal(@discount);
            }
            int @discountType = reader.GetOrdinal("DiscountType");
            if (!reader.IsDBNull(@discountType))
            {
                invoiceDetailsearchResult.DiscountType = reader.GetString(@discountType);
            }
            int @discountValue = reader.GetOrdinal("DiscountValue");
            if (!reader.IsDBNull(@discountValue))
            {
                invoiceDetailsearchResult.DiscountValue = reader.GetDecimal(@discountValue);
            }
            int @businessUnitName = reader.GetOrdinal("BusinessUnitName");
            if (!reader.IsDBNull(@businessUnitName))
            {
                invoiceDetailsearchResult.BusinessUnitName = reader.GetString(@businessUnitName);
            }
            int @belongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(@belongsTo))
            {
                invoiceDetailsearchResult.BelongsTo = reader.GetString(@belongsTo);
            }
            // RecordID comes through GetString, so its column must be text even though the other
            // ID columns are integers.
            int @recordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(@recordID))
            {
                invoiceDetailsearchResult.RecordID = reader.GetString(@recordID);
            }
            int @taxRateCode = reader.GetOrdinal("TaxRateCode");
            if (!reader.IsDBNull(@taxRateCode))
            {
                invoiceDetailsearchResult.TaxRateCode = reader.GetString(@taxRateCode);
            }
            // ClientSampleNo is the one column this factory reads that the lookup by
            // InvoiceDetailID does not. If the search procedure stops returning it, GetOrdinal
            // throws and no row can be built.
            int @clientSampleNo = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(@clientSampleNo))
            {
                invoiceDetailsearchResult.ClientSampleNo = reader.GetString(@clientSampleNo);
            }
            int @flexItemNumber = reader.GetOrdinal("FlexItemNumber");
            if (!reader.IsDBNull(@flexItemNumber))
            {
                invoiceDetailsearchResult.FlexItemNumber = reader.GetString(@flexItemNumber);
            }
            // Flags is copied as a whole integer, and no bit in it is examined here.
            int @flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(@flags))
            {
                invoiceDetailsearchResult.Flags = reader.GetInt32(@flags);
            }
            // LineNumber is a decimal, so a fractional value such as 3.1 is kept exactly as the
            // row holds it.
            int @lineNumber = reader.GetOrdinal("LineNumber");
            if (!reader.IsDBNull(@lineNumber))
            {
                invoiceDetailsearchResult.LineNumber = reader.GetDecimal(@lineNumber);
            }
            int @percentComplete = reader.GetOrdinal("PercentComplete");
            if (!reader.IsDBNull(@percentComplete))
            {
                invoiceDetailsearchResult.PercentComplete = reader.GetDecimal(@percentComplete);
            }
            // IntegratedOn and IntegratedBy are only copied. This method never sets them, so a row
            // that was not integrated leaves both at their starting values.
            int @integratedOn = reader.GetOrdinal("IntegratedOn");
            if (!reader.IsDBNull(@integratedOn))
            {
                invoiceDetailsearchResult.IntegratedOn = reader.GetDateTime(@integratedOn);
            }
            int @integratedBy = reader.GetOrdinal("IntegratedBy");
            if (!reader.IsDBNull(@integratedBy))
            {
                invoiceDetailsearchResult.IntegratedBy = reader.GetString(@integratedBy);
            }

            // TranslatedDesc and LanguageID use plain locals rather than the @ form above, which
            // makes no difference to the lookup or the null check.
            int translatedDesc = reader.GetOrdinal("TranslatedDesc");
            if (!reader.IsDBNull(translatedDesc))
            {
                invoiceDetailsearchResult.TranslatedDesc = reader.GetString(translatedDesc);
            }

            int languageID = reader.GetOrdinal("LanguageID");
            if (!reader.IsDBNull(languageID))
            {
                invoiceDetailsearchResult.LanguageID = reader.GetInt32(languageID);
            }

            // A fresh InvoiceDetail is returned for each call, so the objects gathered over a full
            // read are independent of one another.
            return invoiceDetailsearchResult;
        }
    }

}
