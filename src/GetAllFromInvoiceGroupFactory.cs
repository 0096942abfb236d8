using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Turns one row from GetAllFromInvoiceGroup into an InvoiceGroup. Every column named here must
    /// be present in the result set, or GetOrdinal throws.
    /// </summary>
    internal class GetAllFromInvoiceGroupFactory : IDomainObjectFactory<InvoiceGroup>
    {
        #region IInvoiceGroupFactory Members
        /// <summary>
        /// A NULL column leaves the matching property at its default instead of failing, so a row
        /// with NULL InvoiceGroupID yields an entity whose ID is the property's default.
        /// </summary>
        public InvoiceGroup Construct(IDataReader reader)
        {
            InvoiceGroup businessEntity = new InvoiceGroup();

            // Ordinals are looked up by name on every row, so column order in the procedure's
            // result set does not matter, only the names do.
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

            // GetString is only reached for non-NULL values, because it throws on DBNull.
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

            // The reader is not advanced here; the caller owns the loop over rows.
            return businessEntity;
        }
        #endregion

    }
}
