using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps the row returned by GetInvoiceGroupByInvoiceGroupID into an InvoiceGroup. Every column
    /// named below must be in the result set, since GetOrdinal throws when a name is missing.
    /// </summary>
    internal sealed class GetInvoiceGroupByInvoiceGroupIDFactory : IDomainObjectFactory<InvoiceGroup>
    {
        #region IInvoiceGroupFactory Members
        /// <summary>
        /// A NULL column leaves its property at the default, so a row with all-NULL values still
        /// yields a new, empty entity.
        /// </summary>
        public InvoiceGroup Construct(IDataReader reader)
        {
            InvoiceGroup businessEntity = new InvoiceGroup();

            // Lookup is by column name on each call, so the procedure's column order is free but
            // the names are fixed.
            int invoiceGroupIDColumnIndex = reader.GetOrdinal("InvoiceGroupID");
            if(!reader.IsDBNull(invoiceGroupIDColumnIndex))
            {
                businessEntity.InvoiceGroupID = reader.GetInt32(invoiceGroupIDColumnIndex);
            }

            int locationIDColumnIndex = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(locationIDColumnIndex))
            {
                businessEntity.LocationID = reader.GetInt32(locationIDColumnIndex);
            }

            int workTypeIDColumnIndex = reader.GetOrdinal("WorkTypeID");
            if(!reader.IsDBNull(workTypeIDColumnIndex))
            {
                businessEntity.WorkTypeID = reader.GetInt32(workTypeIDColumnIndex);
            }

            // GetString and GetDateTime throw on DBNull, so each read happens only after the
            // IsDBNull check.
            int invoiceGroupNameColumnIndex = reader.GetOrdinal("InvoiceGroupName");
            if(!reader.IsDBNull(invoiceGroupNameColumnIndex))
            {
                businessEntity.InvoiceGroupName = reader.GetString(invoiceGroupNameColumnIndex);
            }

            // Column "Active" allows NULLs so we need to 
            // check for that here.
            int activeColumnIndex = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(activeColumnIndex))
            {
                businessEntity.Active = reader.GetBoolean(activeColumnIndex);
            }

            // Column "Flags" allows NULLs so we need to 
            // check for that here.
            int flagsColumnIndex = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsColumnIndex))
            {
                businessEntity.Flags = reader.GetInt32(flagsColumnIndex);
            }

            // Column "CreatedOn" allows NULLs so we need to 
            // check for that here.
            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnColumnIndex))
            {
                businessEntity.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
            }

            // Column "CreatedBy" allows NULLs so we need to 
            // check for that here.
            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByColumnIndex))
            {
                businessEntity.CreatedBy = reader.GetString(createdByColumnIndex);
            }

            // Column "LastUpdatedOn" allows NULLs so we need to 
            // check for that here.
            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnColumnIndex))
            {
                businessEntity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
            }

            // Column "LastUpdatedBy" allows NULLs so we need to 
            // check for that here.
            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByColumnIndex))
            {
                businessEntity.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
            }

            return businessEntity;
        }
        #endregion

    }
}
