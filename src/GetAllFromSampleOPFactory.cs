/*
 * Builds one SampleOP from the row an IDataReader is currently on, copying twenty named columns
 * into the properties of the same name. Each column is found by name, checked for database null
 * and read with a typed getter. A null column is skipped, so that property keeps whatever value a
 * new SampleOP starts with. Construct never advances the reader, so the caller calls Read first
 * and calls Construct once per row. GetSampleOPBySampleIDFactory repeats the same column list and
 * getter types, so a column change usually has to be made in both.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromSampleOPFactory 
        : IDomainObjectFactory<SampleOP>
    {

        #region IDomainObjectFactory<SampleOP> Members

        /// <summary>
        /// Every column named below must exist in the result set. GetOrdinal runs for each name
        /// without any check, so one missing name makes the call fail part way through.
        /// </summary>
        public SampleOP Construct(IDataReader reader)
        {
            SampleOP domainObject = new SampleOP();
            #region Set Properties
            // Looking each ordinal up by name lets the procedure return the columns in any order.
            // The same ordinal variable is reused for every column.
            int ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
            {
                // GetInt64 expects a 64-bit integer column, and typed getters generally do not
                // convert between types. The column's SQL type therefore has to match the getter
                // used here.
                domainObject.SampleID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobLocation");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.JobLocation = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SamplingType");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SamplingType = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleSummary");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleSummary = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SubmittedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SubmittedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CollectionDate");
            if (!reader.IsDBNull(ordinal))
            {
                // A null date column leaves CollectionDate at its starting value; no default date
                // is filled in.
                domainObject.CollectionDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CollectedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CollectedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DeliveredDate");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.DeliveredDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("DeliveredBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.DeliveredBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DeliverTo");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.DeliverTo = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                // Flags is copied whole as a 64-bit integer; this code does not read its bits.
                domainObject.Flags = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("OperationType");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.OperationType = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleTiming");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleTiming = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleCategory");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleCategory = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("JobLocationOther");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.JobLocationOther = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("MaterialSafetyDataID");
            if (!reader.IsDBNull(ordinal))
            {
                // Unlike SampleID and Flags, this ID is read with GetInt32, so the column must be
                // a 32-bit integer type.
                domainObject.MaterialSafetyDataID = reader.GetInt32(ordinal);
            }
            #endregion
            // The object is returned even when every column was null, so the caller gets an object
            // holding only starting values, never null.
            return domainObject;
        }

        #endregion
    }
}
