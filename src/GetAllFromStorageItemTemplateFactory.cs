/*
 * Turns the current row of a data reader into a StorageItemTemplate for the all-templates query.
 * Each of fourteen columns is looked up by name, and its value is copied to the matching property
 * only when the column is not database null. Construct never calls Read, so the caller must
 * already have moved the reader onto a row before each call.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromStorageItemTemplateFactory : IDomainObjectFactory<StorageItemTemplate>
    {
        public StorageItemTemplate Construct(IDataReader reader)
        {
                var ret = new StorageItemTemplate();
                // f holds the ordinal of the column being read and is reused for every column;
                // GetOrdinal fails if the result set has no column of that exact name, so renaming
                // a column in the stored procedure breaks every call.
                int f;
                f = reader.GetOrdinal("Active");
                // A null column is skipped, leaving the property with whatever value the new
                // StorageItemTemplate was given, so a null and an unset value look the same to the
                // caller.
                if (!reader.IsDBNull(f))
                {
                   ret.Active = reader.GetBoolean(f);
                }
                f = reader.GetOrdinal("Capacity");
                if (!reader.IsDBNull(f))
                {
                   // The typed getters do not convert between types, so Capacity must come back as
                   // a 32-bit integer column; a bigint or decimal column would fail the read.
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
                // Every property whose column was null still holds its initial value in the
                // returned object.
                return ret;
        }
    }
}
