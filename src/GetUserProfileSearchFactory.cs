/*
 * Maps one row of the user profile search result to a new UserProfile, reading the same four
 * profile columns as the lookup-by-id factory plus RCOUNT into RCount. Each column is found by
 * name and copied only when it is not database null, so every row of the search result must
 * include all five columns.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct UserProfile domain objects.
    /// </summary>
    internal class GetUserProfileSearchFactory : IDomainObjectFactory<UserProfile>
    {
        /// <summary>
        /// Constructs a UserProfile object.
        /// </summary>
        /// <param name="reader">IDataReader for a UserProfile domain object.</param>
        /// <returns>Constructed UserProfile object.</returns>
        public UserProfile Construct(IDataReader reader)
        {
            UserProfile userProfile = new UserProfile();

            // This ordinal is for RCOUNT, read as a 32-bit integer; the profile id is read later
            // from UserProfileId.
            int ordUserProfileID = reader.GetOrdinal("RCOUNT");
            // RCount stays at the entity default when RCOUNT is null.
            if (!reader.IsDBNull(ordUserProfileID))
            {
                userProfile.RCount = reader.GetInt32(ordUserProfileID);
            }
            
            int ordNameValueSetDetailId = reader.GetOrdinal("NameValueSetDetailId");
            if (!reader.IsDBNull(ordNameValueSetDetailId))
            {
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
