/*
 * Converts each row of the GetUserGroupSearch result into a UserGroup. Besides the ten columns the
 * other user group factories read, it also copies RCount onto each returned entity. NULL columns
 * are skipped and leave the property at its starting value.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;

	using BraveNor.LIMS.DAL.BusinessEntities;

	internal class GetUserGroupSearchFactory : IDomainObjectFactory<UserGroup>
	{
		#region Construction

		/// <summary>
		/// Called once for each row to build one entity. It reads the current row but never moves
		/// the reader.
		/// </summary>
		public UserGroup Construct(IDataReader reader)
		{
			var userGroup = new UserGroup();
			int columnIndex;
			// RCount arrives as an ordinary column of each row, so it is read once per entity
			// alongside the other fields.
			columnIndex = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.RCount = reader.GetInt32(columnIndex);
			}
			columnIndex = reader.GetOrdinal("UserGroupID");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.UserGroupID = reader.GetInt32(columnIndex);
			}
			columnIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.LocationID = reader.GetInt32(columnIndex);
			}
			columnIndex = reader.GetOrdinal("GroupName");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.GroupName = reader.GetString(columnIndex);
			}
			columnIndex = reader.GetOrdinal("GroupDescription");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.GroupDescription = reader.GetString(columnIndex);
			}
			columnIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.Active =  reader.GetBoolean(columnIndex);
			}
			columnIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(columnIndex))
			{
				// Values are stored exactly as read, with no conversion or range check. For
				// example, a Flags value of 0 is kept as 0 rather than treated as missing.
				userGroup.Flags =  reader.GetInt32(columnIndex);
			}
			columnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.LastUpdatedOn =  reader.GetDateTime(columnIndex);
			}
			columnIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.LastUpdatedBy = reader.GetString(columnIndex);
			}
			columnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.CreatedOn =  reader.GetDateTime(columnIndex);
			}
			columnIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.CreatedBy = reader.GetString(columnIndex);
			}
			return userGroup;
		}
	}
	#endregion Construction
}
