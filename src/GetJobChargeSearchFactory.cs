/*
 * Two pieces support a job-charge search. One is a row factory that builds a JobCharge from each
 * result row, including a count column that only this search reads. The other is a parameter
 * holder that gathers the search criteria together with the paging and sort settings. The factory
 * reads by column name and skips nulls, the same way as the other JobCharge factories. The holder
 * only stores values and does no checking of its own.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.SqlTypes;

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///<Summary>
    /// This class implements the IDomainObjectFactory interface
    /// It is used to extract GetJobChargeSearch objects from the DataReaders
    ///</Summary>
    internal class GetJobChargeSearchFactory : IDomainObjectFactory<JobCharge>
    {
        #region Construct method

        //<summary>
        //This method extracts JobCharge object from the SqlDataReader
        //</summary>
        //<param name="reader">An instance of IDataReader</param>
        //<returns>An instance of GetJobChargeSearch</returns>
        public JobCharge Construct(IDataReader reader)
        {

            // Extract GetJobChargeSearch properties
            JobCharge jobCharge = new JobCharge();

            // RCount is read only in this factory. A search result set must therefore carry it
            // beside the sixteen usual job-charge columns, or GetOrdinal fails for every row. Its
            // value is copied from each row as it is.
            int rCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCount))
                jobCharge.RCount = reader.GetInt32(rCount);
            int jobChargeIDIndex = reader.GetOrdinal("JobChargeID");
            if (!reader.IsDBNull(jobChargeIDIndex))
                jobCharge.JobChargeID = reader.GetInt32(jobChargeIDIndex);
            // As in the other job-charge factories, JobID needs a 64-bit column, matching the
            // long? JobID on the search criteria below.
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
            // Price and Total are read as decimals and appear only in the result. The criteria
            // class has no Qty, Price or Total, so these fields come back but cannot be searched
            // on through it.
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
           
            // The returned JobCharge holds RCount together with the row's own fields.
            return jobCharge;
        }

        #endregion
    }

    ///<Summary>
    //This class encapsulates all the parameters required for SELECT
    //GetJobChargeSearch statement.
    ///</Summary>
    class GetJobChargeSearchIdentity
    {
        // Properties
        public int? JobChargeID { get;set;}
        /// <summary>
        /// Every criterion is nullable, so each one can be left out on its own by passing null.
        /// JobID is long? to match the 64-bit JobID column.
        /// </summary>
        public long? JobID { get;set;}
        public int? CostItemID { get;set;}
        public int? LocationId { get;set;}
        public int? InvoiceID { get;set;}
        public int? InvoiceGroupID { get;set;}
        public string BelongsTo { get;set;}
        public string RecordID { get;set;}
        public string Description { get;set;}
        /// <summary>
        /// The two dates are single DateTime values, not ranges.
        /// </summary>
        public DateTime? LastUpdatedOn { get;set;}
        public string LastUpdatedBy { get;set;}
        public DateTime? CreatedOn { get;set;}
        public string CreatedBy { get;set;}
        /// <summary>
        /// CurrentPage and PageSize are stored with no range checks, so zero, negative or null
        /// values pass through as given.
        /// </summary>
        public int? CurrentPage { get;set;}
        public int? PageSize { get;set;}
        /// <summary>
        /// SortBy is a free string, and nothing here limits which values it may take.
        /// </summary>
        public string SortBy { get;set;}


        /// <summary>
        /// Copies all sixteen arguments to the properties of the same name, in the same order. No
        /// argument is checked, so any mix of nulls is accepted.
        /// </summary>
        public GetJobChargeSearchIdentity(int? jobChargeID, long? jobID, int? costItemID, int? locationId, int? invoiceID, int? invoiceGroupID, string belongsTo, string recordID, string description, DateTime? lastUpdatedOn, string lastUpdatedBy, DateTime? createdOn, string createdBy,
            int? currentPage, int? pageSize, string sortBy)

        {
            // Each assignment is a plain copy. The string arguments are held as references, and
            // nothing trims or normalises them.
            this.JobChargeID = jobChargeID;
            this.JobID = jobID;
            this.CostItemID = costItemID;
            this.LocationId = locationId;
            this.InvoiceID = invoiceID;
            this.InvoiceGroupID = invoiceGroupID;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.Description = description;
            this.LastUpdatedOn = lastUpdatedOn;
            this.LastUpdatedBy = lastUpdatedBy;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
            // The paging and sort values are stored next to the filters with no cross-checks.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

      }
}
