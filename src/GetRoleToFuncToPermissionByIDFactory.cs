/*
 * Builds one RoleToFuncToPermission entity from the current row of a lookup-by-ID result. It reads
 * the same nine columns as the get-all factory, in a different order, so any given row yields the
 * same property values. The caller must position the reader on a row first, and NULL columns leave
 * their properties untouched.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetRoleToFuncToPermissionByIDFactory : IDomainObjectFactory<RoleToFuncToPermission>
    {
        public RoleToFuncToPermission Construct(IDataReader reader)
        {
            RoleToFuncToPermission entity = new RoleToFuncToPermission();

            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
                entity.Active = reader.GetBoolean(activeIndex);

            // Each ordinal is resolved by column name, so a result set missing one of these
            // columns makes GetOrdinal throw and no entity is returned.
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
                entity.LocationID = reader.GetInt32(locationIDIndex);

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                entity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                entity.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                entity.CreatedOn = reader.GetDateTime(createdOnIndex);

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                entity.CreatedBy = reader.GetString(createdByIndex);

            int functionalityToPermissionIDIndex = reader.GetOrdinal("FunctionalityToPermissionID");
            if (!reader.IsDBNull(functionalityToPermissionIDIndex))
                entity.FunctionalityToPermissionID = reader.GetInt32(functionalityToPermissionIDIndex);

            int roleIDIndex = reader.GetOrdinal("RoleID");
            if (!reader.IsDBNull(roleIDIndex))
                entity.RoleID = reader.GetInt32(roleIDIndex);

            int roleToFuncToPermissionIDIndex = reader.GetOrdinal("RoleToFuncToPermissionID");
            // The key is read last, but reading by ordinal means the order of these blocks has no
            // effect on the result.
            if (!reader.IsDBNull(roleToFuncToPermissionIDIndex))
                entity.RoleToFuncToPermissionID = reader.GetInt32(roleToFuncToPermissionIDIndex);

            return entity;
        }        
    }
}
