using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct UserProfile SQL update commands.
    /// </summary>
    class UserProfileUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<UserProfile>
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand to update a UserProfile.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="userProfile">UserProfile to update.</param>
        /// <returns>DbCommand to update a UserProfile.</returns>
        public DbCommand ConstructUpdateCommand(Database db, UserProfile userProfile)
        {
            // Same parameter set as the insert, but here userProfileId selects the row to update.
            DbCommand cmdUpdate = db.GetStoredProcCommand("UpdateUserProfile");
            
            db.AddInParameter(cmdUpdate, "nameValueSetDetailId", DbType.Int64, userProfile.NameValueSetDetailId);
            
            // A null string is sent as NULL, which clears the stored value rather than leaving it
            // unchanged, unless the procedure does otherwise.
            if (userProfile.OptionValue == null)
            {
                db.AddInParameter(cmdUpdate, "optionValue", DbType.String);
            }
            else
            {
                db.AddInParameter(cmdUpdate, "optionValue", DbType.String, userProfile.OptionValue);
            }
            
            if (userProfile.UserName == null)
            {
                db.AddInParameter(cmdUpdate, "userName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmdUpdate, "userName", DbType.String, userProfile.UserName);
            }
            
            db.AddInParameter(cmdUpdate, "userProfileId", DbType.Int64, userProfile.UserProfileId);
            
            return cmdUpdate;
        }
        /// <summary>
        /// Maps a data parameter to a UserProfile business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a UserProfile business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the insert mapper, this one also covers userProfileId, so validation errors
            // on the key can be reported.
            switch (dbParameter)
            {
                    case "nameValueSetDetailId":
                        return "NameValueSetDetailId";
					
                    case "optionValue":
                        return "OptionValue";
					
                    case "userName":
                        return "UserName";
					
                    case "userProfileId":
                        return "UserProfileId";
					
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
