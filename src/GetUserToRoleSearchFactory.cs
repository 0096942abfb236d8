/*
 * Fills a new UserToRole from whichever row an IDataReader currently points at, reading fourteen
 * columns by name. The caller positions the reader, because Construct does not call Read. Braces
 * give each column its own scope so the name index can be reused. No block depends on another, so
 * reordering them leaves the result unchanged.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region class GetUserToRoleSearchFactory

	/// <summary>Creates an instance of the <see cref="UserToRole" /> class using a supplied <see cref="IDataReader" />.</summary>
	internal class GetUserToRoleSearchFactory : IDomainObjectFactory<UserToRole>
	{
		/// <summary>
		/// Instantiates an object of type <see cref="UserToRole"/> using the value from a reader.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> containing the column information needed for instantiating the <see cref="UserToRole"/> object.</param>
		public UserToRole Construct(IDataReader reader)
		{
			// A new object per row. Properties whose columns are DBNull stay at the values the
			// UserToRole constructor assigns.
			UserToRole userToRole = new UserToRole();
			
			{
				// Columns are looked up by name rather than by position, so each of these names
				// must appear in the result set or GetOrdinal fails.
				var index = reader.GetOrdinal("Active");

				// Without this check, GetBoolean would throw on a DBNull value.
				if (!reader.IsDBNull(index))
					userToRole.Active = reader.GetBoolean(index);
			}
			{
				var index = reader.GetOrdinal("LocationID");

				if (!reader.IsDBNull(index))
					userToRole.LocationID = reader.GetInt32(index);
			}
			{
				var index = reader.GetOrdinal("RoleID");

				if (!reader.IsDBNull(index))
					userToRole.RoleID = reader.GetInt32(index);
			}
			{
				// The value of the column named UserToRole is stored in UserToRoleID.
				var index = reader.GetOrdinal("UserToRole");

				if (!reader.IsDBNull(index))
					userToRole.UserToRoleID = reader.GetInt32(index);
			}
			{
				var index = reader.GetOrdinal("UserName");

				if (!reader.IsDBNull(index))
					userToRole.UserName = reader.GetString(index);
			}
			{
				var index = reader.GetOrdinal("UserInitial");

				if (!reader.IsDBNull(index))
					userToRole.UserInitial = reader.GetString(index);
			}
			{
				var index = reader.GetOrdinal("LastUpdatedOn");

				if (!reader.IsDBNull(index))
					userToRole.LastUpdatedOn = reader.GetDateTime(index);
			}
			{
				var index = reader.GetOrdinal("LastUpdatedBy");

				if (!reader.IsDBNull(index))
					userToRole.LastUpdatedBy = reader.GetString(index);
			}
			{
				var index = reader.GetOrdinal("CreatedOn");

				if (!reader.IsDBNull(index))
					userToRole.CreatedOn = reader.GetDateTime(index);
			}
			{
				var index = reader.GetOrdinal("CreatedBy");

				if (!reader.IsDBNull(index))
					userToRole.CreatedBy = reader.GetString(index);
			}
			{
				// GetInt16 requires a 16-bit integer column; any other column type makes this read
				// throw.
				var index = reader.GetOrdinal("DivisionID");
				if (!reader.IsDBNull(index))
					userToRole.DivisionID = reader.GetInt16(index);
			}
			{
				var index = reader.GetOrdinal("DefaultLocationID");
				if (!reader.IsDBNull(index))
					userToRole.DefaultLocationID = reader.GetInt32(index);
			}
			{
				var index = reader.GetOrdinal("IsDefault");
				if (!reader.IsDBNull(index))
					userToRole.IsDefault = reader.GetBoolean(index);
			}
			{
				var index = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(index))
					userToRole.Flags = reader.GetInt32(index);
			}

			// The object is returned as read; values are not validated beyond the DBNull checks.
			return userToRole;
		}
	}
	#endregion
}
