/*
 * Builds one RoleToFuncToPermission entity from the current row of a data reader by copying nine
 * columns into the properties of the same names. Construct never calls Read, so the caller must
 * already have moved the reader onto a row. A column that is NULL is skipped, which leaves that
 * property at whatever a newly constructed entity holds.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromRoleToFuncToPermissionFactory : IDomainObjectFactory<RoleToFuncToPermission>
    {
        public RoleToFuncToPermission Construct(IDataReader reader)
        {
            RoleToFuncToPermission entity = new RoleToFuncToPermission();

            // Columns are looked up by name with GetOrdinal, so their order in the result set does
            // not matter. If the result set lacks any one of these nine columns, the call throws
            // before an entity is returned.
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
                entity.Active = reader.GetBoolean(activeIndex);

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                entity.CreatedBy = reader.GetString(createdByIndex);

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                entity.CreatedOn = reader.GetDateTime(createdOnIndex);

            int functionalityToPermissionIDIndex = reader.GetOrdinal("FunctionalityToPermissionID");
            if (!reader.IsDBNull(functionalityToPermissionIDIndex))
                entity.FunctionalityToPermissionID = reader.GetInt32(functionalityToPermissionIDIndex);

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                entity.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                entity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
                entity.LocationID = reader.GetInt32(locationIDIndex);

            int roleIDIndex = reader.GetOrdinal("RoleID");
            if (!reader.IsDBNull(roleIDIndex))
                entity.RoleID = reader.GetInt32(roleIDIndex);

            int roleToFuncToPermissionIDIndex = reader.GetOrdinal("RoleToFuncToPermissionID");
            // Each column is read with the getter for its expected type, such as GetInt32 here, so
            // the column must hold that type.
            if (!reader.IsDBNull(roleToFuncToPermissionIDIndex))
                entity.RoleToFuncToPermissionID = reader.GetInt32(roleToFuncToPermissionIDIndex);

            // The entity is returned even when every column was NULL.
            return entity;
        }        
    }
}
