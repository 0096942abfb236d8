using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct UserProfile SQL selection commands.
    /// </summary>
    internal sealed class GetUserProfileByUserProfileIdSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand for execution by a database.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="domainObject">An identity to construct a SQL select command.</param>
        /// <returns>A DbCommand for retrieving a UserProfile from a database.</returns>
        public DbCommand ConstructSelectCommand(Database db, Int64 userProfileId)
        {
            // Selects a single profile by its key, through the GetUserProfileByUserProfileId
            // procedure.
            DbCommand cmdSelect = db.GetStoredProcCommand("GetUserProfileByUserProfileId");

            // The value is a non-nullable long, so a key is always sent; a key with no row is
            // handled by the caller's FindOne.
            db.AddInParameter(cmdSelect, "userProfileId", DbType.Int64, userProfileId);
            
            return cmdSelect;
        }

        /// <summary>
        /// Maps a data parameter to a UserProfile business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a UserProfile business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the key parameter exists here, so a validation error naming anything else
            // throws ArgumentException instead of a validation exception.
            switch (dbParameter)
            {
                    case "userProfileId":
                        return "userProfileId";
					
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
