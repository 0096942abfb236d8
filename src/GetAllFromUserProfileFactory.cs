/*
 * Reads the current data reader row into a UserProfile by copying four columns by name. Any column
 * that is NULL is skipped, so that property keeps the value the new object starts with.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System.Data;

	using BraveNor.LIMS.DAL.BusinessEntities;

	internal class GetAllFromUserProfileFactory : IDomainObjectFactory<UserProfile>
	{
		#region Construction

		public UserProfile Construct(IDataReader reader)
		{
			var userProfile = new UserProfile();
			int columnIndex;
			columnIndex = reader.GetOrdinal("NameValueSetDetailId");
			if (!reader.IsDBNull(columnIndex))
			{
				// Both id columns are read with GetInt64, so they must hold 64-bit integer values
				// for the read to succeed.
				userProfile.NameValueSetDetailId =  reader.GetInt64(columnIndex);
			}
			columnIndex = reader.GetOrdinal("OptionValue");
			if (!reader.IsDBNull(columnIndex))
			{
				userProfile.OptionValue = reader.GetString(columnIndex);
			}
			columnIndex = reader.GetOrdinal("UserName");
			if (!reader.IsDBNull(columnIndex))
			{
				userProfile.UserName = reader.GetString(columnIndex);
			}
			columnIndex = reader.GetOrdinal("UserProfileId");
			if (!reader.IsDBNull(columnIndex))
			{
				userProfile.UserProfileId =  reader.GetInt64(columnIndex);
			}
			return userProfile;
		}
	}
	#endregion Construction
}
