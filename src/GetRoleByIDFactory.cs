/*
 * Turns the current reader row from the single-role lookup into a Role. It reads the same eleven
 * columns as the all-roles factory, in a different order, and leaves a property untouched when its
 * column is null.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetRoleByIDFactory : IDomainObjectFactory<Role>
    {
        /// <summary>
        /// Works on the single row the reader is positioned on and does not move it. Lookups are by
        /// column name, so column order is free, but all eleven names must be present or GetOrdinal
        /// throws.
        /// </summary>
        public Role Construct(IDataReader reader)
        {
            Role role = new Role();
			// The IsDBNull check has to come before each typed getter, because GetBoolean,
			// GetInt32 and the others throw on a null column instead of returning a default.
			int indexOfActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(indexOfActive))
				role.Active = reader.GetBoolean(indexOfActive);
			int indexOfLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(indexOfLocationID))
				role.LocationID = reader.GetInt32(indexOfLocationID);
			int indexOfLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(indexOfLastUpdatedOn))
				role.LastUpdatedOn = reader.GetDateTime(indexOfLastUpdatedOn);
			int indexOfLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(indexOfLastUpdatedBy))
				role.LastUpdatedBy = reader.GetString(indexOfLastUpdatedBy);
			int indexOfCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(indexOfCreatedOn))
				role.CreatedOn = reader.GetDateTime(indexOfCreatedOn);
			int indexOfCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(indexOfCreatedBy))
				role.CreatedBy = reader.GetString(indexOfCreatedBy);
			int indexOfDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(indexOfDescription))
				role.Description = reader.GetString(indexOfDescription);
			int indexOfRoleID = reader.GetOrdinal("RoleID");
			if (!reader.IsDBNull(indexOfRoleID))
				role.RoleID = reader.GetInt32(indexOfRoleID);
			int indexOfRoleName = reader.GetOrdinal("RoleName");
			if (!reader.IsDBNull(indexOfRoleName))
				role.RoleName = reader.GetString(indexOfRoleName);
			int indexOfFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(indexOfFlags))
				role.Flags = reader.GetInt32(indexOfFlags);
			// DivisionID is read back as a 16-bit value, the same Int16 width the insert and
			// search commands use when sending it.
			int indexOfDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(indexOfDivisionID))
				role.DivisionID = reader.GetInt16(indexOfDivisionID);
            return role;
        }

    }
}
