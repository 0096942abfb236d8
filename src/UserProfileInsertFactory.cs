using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct UserProfile SQL insert commands.
    /// </summary>
    internal sealed class UserProfileInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<UserProfile>
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand to insert a UserProfile.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="userProfile">UserProfile to insert.</param>
        /// <returns>DbCommand to insert a UserProfile.</returns>
        public DbCommand ConstructInsertCommand(Database db, UserProfile userProfile)
        {
            // Parameters are added by name, so only the names, not their order, need to match
            // InsertUserProfile.
            DbCommand cmdInsert = db.GetStoredProcCommand("InsertUserProfile");
            
            db.AddInParameter(cmdInsert, "nameValueSetDetailId", DbType.Int64, userProfile.NameValueSetDetailId);
            
            // A null string is added without a value, so the procedure gets NULL instead of the
            // library trying to bind a null value.
            if (userProfile.OptionValue == null)
            {
                db.AddInParameter(cmdInsert, "optionValue", DbType.String);
            }
            else
            {
                db.AddInParameter(cmdInsert, "optionValue", DbType.String, userProfile.OptionValue);
            }
            
            if (userProfile.UserName == null)
            {
                db.AddInParameter(cmdInsert, "userName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmdInsert, "userName", DbType.String, userProfile.UserName);
            }
            
            // SetNewID reads the new key back from this output parameter once the command has run.
            db.AddOutParameter(cmdInsert, "userProfileId", DbType.Int64, 8);
            
            return cmdInsert;
        }

        /// <summary>
        /// Sets the UserProfile's ID from a database insert command.
        /// </summary>
        /// <param name="db">Database instance the insert command was executed against.</param>
        /// <param name="command">Insert command that was executed against the database instance.</param>
        /// <param name="UserProfile">UserProfile the insert command was executed for.</param>        
        public void SetNewID(Database db, DbCommand command, UserProfile userProfile)
        {
            // The cast is unboxed directly to long, so a DBNull or a value of another type in this
            // parameter throws InvalidCastException.
            long newId = (long)db.GetParameterValue(command, "userProfileId");

            userProfile.UserProfileId = newId;
        }

        /// <summary>
        /// Maps a data parameter to a UserProfile business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a UserProfile business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // userProfileId is not mapped here, so a validation error that names it throws
            // ArgumentException.
            switch (dbParameter)
            {
                    case "nameValueSetDetailId":
                        return "NameValueSetDetailId";
					
                    case "optionValue":
                        return "OptionValue";
					
                    case "userName":
                        return "UserName";
					
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
