/*
 * Turns the current row of a data reader into a StorageItemTemplate for the template search. It
 * reads fourteen columns by name, copies only non-null values into the matching properties, and
 * never calls Read, so the caller must move the reader onto each row first.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStorageItemTemplateSearchFactory : IDomainObjectFactory<StorageItemTemplate>
    {
        public StorageItemTemplate Construct(IDataReader reader)
        {
                var ret = new StorageItemTemplate();
                // f is reused as the ordinal of each column in turn; a column missing from the
                // search result set makes GetOrdinal fail for the whole row.
                int f;
                f = reader.GetOrdinal("Active");
                // A null column is skipped and leaves the property at the value the new object was
                // given.
                if (!reader.IsDBNull(f))
                {
                   ret.Active = reader.GetBoolean(f);
                }
                f = reader.GetOrdinal("Capacity");
                if (!reader.IsDBNull(f))
                {
                   // Capacity must come back as a 32-bit integer because GetInt32 does not convert
                   // other numeric types.
                   ret.Capacity = reader.GetInt32(f);
                }
                f = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(f))
                {
                   ret.CreatedBy = reader.GetString(f);
                }
                f = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(f))
                {
                   ret.CreatedOn = reader.GetDateTime(f);
                }
                f = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(f))
                {
                   ret.Flags = reader.GetInt32(f);
                }
                f = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(f))
                {
                   ret.LastUpdatedBy = reader.GetString(f);
                }
                f = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(f))
                {
                   ret.LastUpdatedOn = reader.GetDateTime(f);
                }
                f = reader.GetOrdinal("Movable");
                if (!reader.IsDBNull(f))
                {
                   ret.Movable = reader.GetBoolean(f);
                }
                f = reader.GetOrdinal("ParentStorageTemplateID");
                if (!reader.IsDBNull(f))
                {
                   ret.ParentStorageTemplateID = reader.GetInt32(f);
                }
                f = reader.GetOrdinal("StorageTemplateDescription");
                if (!reader.IsDBNull(f))
                {
                   ret.StorageTemplateDescription = reader.GetString(f);
                }
                f = reader.GetOrdinal("StorageTemplateID");
                if (!reader.IsDBNull(f))
                {
                   ret.StorageTemplateID = reader.GetInt32(f);
                }
                f = reader.GetOrdinal("StorageTemplateName");
                if (!reader.IsDBNull(f))
                {
                   ret.StorageTemplateName = reader.GetString(f);
                }
                f = reader.GetOrdinal("LocationID");
                if (!reader.IsDBNull(f))
                {
                   ret.LocationID = reader.GetInt32(f);
                }
                f = reader.GetOrdinal("StorageTemplateTypeID");
                if (!reader.IsDBNull(f))
                {
                   ret.StorageTemplateTypeID = reader.GetInt32(f);
                }
                // Properties whose columns were null are returned with their initial values.
                return ret;
        }
    }
}
