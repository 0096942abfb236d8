/*
 * Reads each row returned by the ProcessManyUserGroupXML procedure into a UserGroup. It copies the
 * same ten columns as the plain user group factories, plus the ActionRequired text column. Any
 * column that is NULL is skipped, so the property keeps its starting value.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;

	using BraveNor.LIMS.DAL.BusinessEntities;

	internal class ProcessManyUserGroupXMLFactory : IDomainObjectFactory<UserGroup>
	{
		#region Construction

		/// <summary>
		/// Columns are looked up by name, so the procedure may return these eleven columns in any
		/// order. The reader must already be on a row, because this method never calls Read.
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
			// ActionRequired is the only column read here beyond the ten shared by the other
			// UserGroup factories, and the search factory's RCount is not read.
			columnIndex = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(columnIndex))
			{
				userGroup.ActionRequired = reader.GetString(columnIndex);
			}
			return userGroup;
		}
	}
	#endregion Construction
}
