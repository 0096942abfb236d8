/*
 * Turns one row returned by the ProcessManyJobChargeXML stored procedure into a JobCharge, reading
 * sixteen job-charge columns plus ActionRequired. Each column is found by name and read with a
 * typed getter only when it is not NULL, so a NULL leaves the property at its value from new
 * JobCharge(). The reader must already be positioned on a row; this method reads that row but
 * never advances it.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyJobChargeXMLFactory : IDomainObjectFactory<JobCharge>
    {
        public JobCharge Construct(IDataReader reader)
        {
            JobCharge detail = new JobCharge();
            // GetOrdinal needs every named column to be present in the result set, though they can
            // come in any order.
            int jobChargeIDOrdinal = reader.GetOrdinal("JobChargeID");
            if(!reader.IsDBNull(jobChargeIDOrdinal))  
               detail.JobChargeID = reader.GetInt32(jobChargeIDOrdinal);
               int jobIDOrdinal = reader.GetOrdinal("JobID");
            // JobID is read as a 64-bit value and JobChargeID as a 32-bit one, matching the Int64
            // and Int32 types that the insert and update commands send.
            if(!reader.IsDBNull(jobIDOrdinal))  
               detail.JobID = reader.GetInt64(jobIDOrdinal);
               int costItemIDOrdinal = reader.GetOrdinal("CostItemID");
            if(!reader.IsDBNull(costItemIDOrdinal))  
               detail.CostItemID = reader.GetInt32(costItemIDOrdinal);
               int descriptionOrdinal = reader.GetOrdinal("Description");
            if(!reader.IsDBNull(descriptionOrdinal))  
               detail.Description = reader.GetString(descriptionOrdinal);
               int qtyOrdinal = reader.GetOrdinal("Qty");
            if(!reader.IsDBNull(qtyOrdinal))  
               detail.Qty = reader.GetInt32(qtyOrdinal);
               int priceOrdinal = reader.GetOrdinal("Price");
            // Price and Total are read with GetDecimal, so those columns must come back as decimal
            // values.
            if(!reader.IsDBNull(priceOrdinal))  
               detail.Price = reader.GetDecimal(priceOrdinal);
               int locationIDOrdinal = reader.GetOrdinal("LocationId");
            if(!reader.IsDBNull(locationIDOrdinal))  
               detail.LocationId = reader.GetInt32(locationIDOrdinal);
               int totalOrdinal = reader.GetOrdinal("Total");
            if(!reader.IsDBNull(totalOrdinal))  
               detail.Total = reader.GetDecimal(totalOrdinal);
               int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            // LastUpdatedOn and CreatedOn are read with GetDateTime, so both columns must be of a
            // date-time type.
            if(!reader.IsDBNull(lastUpdatedOnOrdinal))  
               detail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
               int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByOrdinal))  
               detail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
               int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnOrdinal))  
               detail.CreatedOn = reader.GetDateTime(createdOnOrdinal);
               int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByOrdinal))  
               detail.CreatedBy = reader.GetString(createdByOrdinal);
               int invoiceIDOrdinal = reader.GetOrdinal("InvoiceID");
            if(!reader.IsDBNull(invoiceIDOrdinal))  
               detail.InvoiceID = reader.GetInt32(invoiceIDOrdinal);
               int invoiceGroupIDOrdinal = reader.GetOrdinal("InvoiceGroupID");
            if(!reader.IsDBNull(invoiceGroupIDOrdinal))  
               detail.InvoiceGroupID = reader.GetInt32(invoiceGroupIDOrdinal);
               int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if(!reader.IsDBNull(belongsToOrdinal))  
               detail.BelongsTo = reader.GetString(belongsToOrdinal);
               int recordIDOrdinal = reader.GetOrdinal("RecordID");
            if(!reader.IsDBNull(recordIDOrdinal))  
               detail.RecordID = reader.GetString(recordIDOrdinal);
            // ActionRequired is not one of the insert or update parameters; it comes only from
            // this procedure's result set.
            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if(!reader.IsDBNull(actionRequiredOrdinal))
               detail.ActionRequired = reader.GetString(actionRequiredOrdinal);

            return detail;
        }
    }
}
