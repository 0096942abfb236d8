/*
 * Maps one row of the GetUserGroupByUserGroupID result into a UserGroup. The repository passes
 * this factory to FindOne together with GetUserGroupByUserGroupIDSelectionFactory, which supplies
 * the id. This factory only reads the ten named columns of the current row, copying each non-NULL
 * value and leaving NULL ones at the object's starting value.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;

	using BraveNor.LIMS.DAL.BusinessEntities;

	internal sealed class GetUserGroupByUserGroupIDFactory : IDomainObjectFactory<UserGroup>
	{
		#region Construction

		/// <summary>
		/// Does not call Read, so the caller must already have positioned the reader on the row to
		/// convert.
		/// </summary>
		public UserGroup Construct(IDataReader reader)
		{
			var userGroup = new UserGroup();
			int columnIndex;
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
			// Flags is stored as the whole 32-bit value that was read, and no individual bits are
			// interpreted here.
			columnIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(columnIndex))
			{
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
