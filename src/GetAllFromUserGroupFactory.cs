/*
 * Turns the current row of a data reader into a UserGroup. Each of the ten columns is looked up by
 * name and copied only when it is not NULL. The reader must already be positioned on a row,
 * because the factory never calls Read and never moves the reader.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;

	using BraveNor.LIMS.DAL.BusinessEntities;

	internal class GetAllFromUserGroupFactory : IDomainObjectFactory<UserGroup>
	{
		#region Construction

		/// <summary>
		/// Lookup is by name, so the order of columns in the result set does not matter. A NULL
		/// column leaves that property at whatever value a new UserGroup starts with.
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
