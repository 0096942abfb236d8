/*
 * Builds one JobCharge from the row the reader is on. It looks up each of sixteen columns by name.
 * A column holding a database null is skipped; any other value is copied through the typed getter
 * that matches the property. Construct keeps no state between calls, so the same instance can be
 * reused for every row. The caller must already have moved the reader onto a row, and every named
 * column must be in the result set.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlTypes;

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///<Summary>
    /// This class implements the IDomainObjectFactory interface
    /// It is used to extract GetAllFromJobCharge objects from the DataReaders
    ///</Summary>
    internal class GetAllFromJobChargeFactory : IDomainObjectFactory<JobCharge>
    {
        #region Construct method

        //<summary>
        //This method extracts JobCharge object from the SqlDataReader
        //</summary>
        //<param name="reader">An instance of IDataReader</param>
        //<returns>An instance of GetAllFromJobCharge</returns>
        public JobCharge Construct(IDataReader reader)
        {

            // Extract GetAllFromJobCharge properties
            JobCharge jobCharge = new JobCharge();
            // GetOrdinal turns the name into a position, so the procedure may return its columns
            // in any order. A missing column makes GetOrdinal fail; it does not leave the property
            // unset.
            int jobChargeIDIndex = reader.GetOrdinal("JobChargeID");
            if (!reader.IsDBNull(jobChargeIDIndex))
                jobCharge.JobChargeID = reader.GetInt32(jobChargeIDIndex);
            // JobID is read with GetInt64, unlike the 32-bit reads around it. The column must
            // therefore be a 64-bit integer, because the typed getters do not widen a smaller
            // type.
            int jobIDIndex = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDIndex))
                jobCharge.JobID = reader.GetInt64(jobIDIndex);
            int costItemIDIndex = reader.GetOrdinal("CostItemID");
            if (!reader.IsDBNull(costItemIDIndex))
                jobCharge.CostItemID = reader.GetInt32(costItemIDIndex);
            int descriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionIndex))
                jobCharge.Description = reader.GetString(descriptionIndex);
            int qtyIndex = reader.GetOrdinal("Qty");
            if (!reader.IsDBNull(qtyIndex))
                jobCharge.Qty = reader.GetInt32(qtyIndex);
            // Price and Total are both read as decimals. Total is copied from its column as it is
            // and is not worked out here from Qty and Price.
            int priceIndex = reader.GetOrdinal("Price");
            if (!reader.IsDBNull(priceIndex))
                jobCharge.Price = reader.GetDecimal(priceIndex);
            int locationIdIndex = reader.GetOrdinal("LocationId");
            if (!reader.IsDBNull(locationIdIndex))
                jobCharge.LocationId = reader.GetInt32(locationIdIndex);
            int totalIndex = reader.GetOrdinal("Total");
            if (!reader.IsDBNull(totalIndex))
                jobCharge.Total = reader.GetDecimal(totalIndex);
            // A null timestamp leaves LastUpdatedOn as new JobCharge() set it. Every column in
            // this method follows the same rule.
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                jobCharge.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                jobCharge.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                jobCharge.CreatedOn = reader.GetDateTime(createdOnIndex);
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                jobCharge.CreatedBy = reader.GetString(createdByIndex);
            int invoiceIDIndex = reader.GetOrdinal("InvoiceID");
            if (!reader.IsDBNull(invoiceIDIndex))
                jobCharge.InvoiceID = reader.GetInt32(invoiceIDIndex);
            int invoiceGroupIDIndex = reader.GetOrdinal("InvoiceGroupID");
            if (!reader.IsDBNull(invoiceGroupIDIndex))
                jobCharge.InvoiceGroupID = reader.GetInt32(invoiceGroupIDIndex);
            int belongsToIndex = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToIndex))
                jobCharge.BelongsTo = reader.GetString(belongsToIndex);
            int recordIDIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDIndex))
                jobCharge.RecordID = reader.GetString(recordIDIndex);
           
            // Any columns in the result set other than these sixteen are ignored.
            return jobCharge;
        }

        #endregion
    }

}
