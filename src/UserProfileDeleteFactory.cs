using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct UserProfile SQL delete commands.
    /// </summary>
    internal sealed class UserProfileDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand to delete a UserProfile.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="ID">UserProfileID of the UserProfile to delete.</param>
        /// <returns>DbCommand to delete a UserProfile.</returns>
        public DbCommand ConstructDeleteCommand(Database db, Int64 userProfileId)
        {
            // Deletes one profile by key through the DeleteUserProfile procedure; no rows-affected
            // check is made in this factory.
            DbCommand cmdDelete = db.GetStoredProcCommand("DeleteUserProfile");
            
            // The name must match the procedure parameter and the case in the mapper below, or
            // errors on it cannot be mapped.
            db.AddInParameter(cmdDelete, "userProfileId", DbType.Int64, userProfileId);
            
            return cmdDelete;
        }

        /// <summary>
        /// Maps a data parameter to a UserProfile business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a UserProfile business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The key maps to itself in lower camel case, not to the UserProfileId property name
            // used by the update factory.
            switch (dbParameter)
            {
                    case "userProfileId":
                        return "userProfileId";
					
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
