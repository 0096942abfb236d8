/*
 * Maps the reader's current row to a new UserProfile, copying NameValueSetDetailId, OptionValue,
 * UserName and UserProfileId from columns looked up by name and skipping any that are database
 * null. It keeps no state and does not advance the reader, so one call handles one row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct UserProfile domain objects.
    /// </summary>
    internal sealed class GetUserProfileByUserProfileIdFactory : IDomainObjectFactory<UserProfile>
    {
        /// <summary>
        /// Constructs a UserProfile object.
        /// </summary>
        /// <param name="reader">IDataReader for a UserProfile domain object.</param>
        /// <returns>Constructed UserProfile object.</returns>
        public UserProfile Construct(IDataReader reader)
        {
            UserProfile userProfile = new UserProfile();

            int ordNameValueSetDetailId = reader.GetOrdinal("NameValueSetDetailId");
            // A null column leaves the property at its entity default rather than passing DBNull
            // to a typed getter.
            if (!reader.IsDBNull(ordNameValueSetDetailId))
            {
                // Read as Int64 to match the DbType.Int64 that the user profile insert and update
                // factories use for this value and for UserProfileId.
                userProfile.NameValueSetDetailId = reader.GetInt64(ordNameValueSetDetailId);
            }
            
            int ordOptionValue = reader.GetOrdinal("OptionValue");
            if (!reader.IsDBNull(ordOptionValue))
            {
                userProfile.OptionValue = reader.GetString(ordOptionValue);
            }
            
            int ordUserName = reader.GetOrdinal("UserName");
            if (!reader.IsDBNull(ordUserName))
            {
                userProfile.UserName = reader.GetString(ordUserName);
            }
            
            int ordUserProfileId = reader.GetOrdinal("UserProfileId");
            if (!reader.IsDBNull(ordUserProfileId))
            {
                userProfile.UserProfileId = reader.GetInt64(ordUserProfileId);
            }
            
            return userProfile;
        }
    }
}
