/*
 * Maps the current row of a single job-charge lookup onto a new JobCharge. It reads sixteen named
 * columns and keeps whatever JobCharge starts with for any column that is null. The column list,
 * the getters and the null checks are the same as in the factory for the full job-charge list. A
 * column added to JobCharge or to either procedure needs the same change in both methods. The
 * reader must already be on a row, and the method does not advance it.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlTypes;

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///<Summary>
    /// This class implements the IDomainObjectFactory interface
    /// It is used to extract GetJobChargeByJobChargeID objects from the DataReaders
    ///</Summary>
    internal sealed class GetJobChargeByJobChargeIDFactory : IDomainObjectFactory<JobCharge>
    {
        #region Construct method

        //<summary>
        //This method extracts JobCharge object from the SqlDataReader
        //</summary>
        //<param name="reader">An instance of IDataReader</param>
        //<returns>An instance of GetJobChargeByJobChargeID</returns>
        public JobCharge Construct(IDataReader reader)
        {

          
            // A new JobCharge is made on each call, so an object returned for an earlier row is
            // never changed by a later call.
            JobCharge jobCharge = new JobCharge();
            // Positions are looked up by name on every call and are not cached. This costs a
            // little per row, but it keeps the method correct if the procedure reorders its
            // columns.
            int jobChargeIDIndex = reader.GetOrdinal("JobChargeID");
            if (!reader.IsDBNull(jobChargeIDIndex))
                jobCharge.JobChargeID = reader.GetInt32(jobChargeIDIndex);
            int jobIDIndex = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDIndex))
                jobCharge.JobID = reader.GetInt64(jobIDIndex);
            int costItemIDIndex = reader.GetOrdinal("CostItemID");
            if (!reader.IsDBNull(costItemIDIndex))
                jobCharge.CostItemID = reader.GetInt32(costItemIDIndex);
            int descriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionIndex))
                jobCharge.Description = reader.GetString(descriptionIndex);
            // Qty is a 32-bit integer. A null quantity leaves Qty as new JobCharge() set it and
            // does not force any value.
            int qtyIndex = reader.GetOrdinal("Qty");
            if (!reader.IsDBNull(qtyIndex))
                jobCharge.Qty = reader.GetInt32(qtyIndex);
            int priceIndex = reader.GetOrdinal("Price");
            if (!reader.IsDBNull(priceIndex))
                jobCharge.Price = reader.GetDecimal(priceIndex);
            int locationIdIndex = reader.GetOrdinal("LocationId");
            if (!reader.IsDBNull(locationIdIndex))
                jobCharge.LocationId = reader.GetInt32(locationIdIndex);
            int totalIndex = reader.GetOrdinal("Total");
            if (!reader.IsDBNull(totalIndex))
                jobCharge.Total = reader.GetDecimal(totalIndex);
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
            // A null InvoiceID or InvoiceGroupID reaches the caller as the property's initial
            // value, not as an error, so callers must not read an unset invoice id as a real one.
            int invoiceIDIndex = reader.GetOrdinal("InvoiceID");
            if (!reader.IsDBNull(invoiceIDIndex))
                jobCharge.InvoiceID = reader.GetInt32(invoiceIDIndex);
            int invoiceGroupIDIndex = reader.GetOrdinal("InvoiceGroupID");
            if (!reader.IsDBNull(invoiceGroupIDIndex))
                jobCharge.InvoiceGroupID = reader.GetInt32(invoiceGroupIDIndex);
            int belongsToIndex = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToIndex))
                jobCharge.BelongsTo = reader.GetString(belongsToIndex);
            // RecordID is read as a string, not a number, so its column must be a character type.
            int recordIDIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDIndex))
                jobCharge.RecordID = reader.GetString(recordIDIndex);
            // The reader is left on the same row; moving to the next row and closing the reader
            // are up to the caller.
            return jobCharge;
        }

        #endregion

   }

}
