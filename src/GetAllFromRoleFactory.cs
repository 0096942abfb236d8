/*
 * Builds one Role from the current row of a data reader for the GetAllFromRole query. It copies
 * eleven named columns onto the entity and skips any column that holds a database null.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromRoleFactory : IDomainObjectFactory<Role>
    {
        /// <summary>
        /// Reads only the row the reader is already on and does not advance it. Columns are found
        /// by name, so their order in the result set does not matter, but a missing column name
        /// makes GetOrdinal throw.
        /// </summary>
        public Role Construct(IDataReader reader)
        {
            Role role = new Role();
			// When a column is null the property keeps whatever value a new Role starts with, so
			// afterwards a null and an unset value look the same.
			int indexOfActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(indexOfActive))
				role.Active = reader.GetBoolean(indexOfActive);
			int indexOfCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(indexOfCreatedBy))
				role.CreatedBy = reader.GetString(indexOfCreatedBy);
			int indexOfCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(indexOfCreatedOn))
				role.CreatedOn = reader.GetDateTime(indexOfCreatedOn);
			int indexOfDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(indexOfDescription))
				role.Description = reader.GetString(indexOfDescription);
			int indexOfLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(indexOfLastUpdatedBy))
				role.LastUpdatedBy = reader.GetString(indexOfLastUpdatedBy);
			int indexOfLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(indexOfLastUpdatedOn))
				role.LastUpdatedOn = reader.GetDateTime(indexOfLastUpdatedOn);
			int indexOfLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(indexOfLocationID))
				role.LocationID = reader.GetInt32(indexOfLocationID);
			int indexOfRoleID = reader.GetOrdinal("RoleID");
			if (!reader.IsDBNull(indexOfRoleID))
				role.RoleID = reader.GetInt32(indexOfRoleID);
			int indexOfRoleName = reader.GetOrdinal("RoleName");
			if (!reader.IsDBNull(indexOfRoleName))
				role.RoleName = reader.GetString(indexOfRoleName);
			int indexOfFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(indexOfFlags))
				role.Flags = reader.GetInt32(indexOfFlags);
			// DivisionID is read with GetInt16, so the column has to come back as a 16-bit
			// integer, unlike the 32-bit reads used for the other identifiers.
			int indexOfDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(indexOfDivisionID))
				role.DivisionID = reader.GetInt16(indexOfDivisionID);
            return role;
        }

    }
}
