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
    internal sealed class GetUserProfileSearchSelectionFactory : ISelectionFactory<GetUserProfileSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand for execution by a database.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="domainObject">An identity to construct a SQL select command.</param>
        /// <returns>A DbCommand for retrieving a UserProfile from a database.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetUserProfileSearchIdentity domainObject)
        {
            // Parameter names must match the GetUserProfileSearch procedure's parameters exactly;
            // their order here is the order they are added to the command.
            DbCommand cmdSelect = db.GetStoredProcCommand("GetUserProfileSearch");

            // Nullable values are handed to the library as they are, so a null filter reaches the
            // procedure without a value rather than as zero or an empty string.
            db.AddInParameter(cmdSelect, "NameValueSetDetailId", DbType.Int64, domainObject.NameValueSetDetailId);
            db.AddInParameter(cmdSelect, "UserName", DbType.String, domainObject.UserName);
            db.AddInParameter(cmdSelect, "OptionValue", DbType.String, domainObject.OptionValue);
            db.AddInParameter(cmdSelect, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmdSelect, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmdSelect, "sortBy", DbType.String, domainObject.SortBy);
            
            return cmdSelect;
        }

        /// <summary>
        /// Maps a data parameter to a UserProfile business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a UserProfile business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Turns a parameter name reported by a procedure validation error into the property
            // name placed on the validation exception.
            switch (dbParameter)
            {
                    case "NameValueSetDetailId":
                        return "NameValueSetDetailId";
					
                    case "UserName":
                        return "UserName";
					
                    case "OptionValue":
                        return "OptionValue";
					
                    // The paging names map to themselves in lower camel case, unlike the property
                    // names on the identity object.
                    case "currentPage":
                        return "currentPage";
					
                    case "pageSize":
                        return "pageSize";
					
                    case "sortBy":
                        return "sortBy";
					
            }
            // Any name not listed, including a differently cased one, ends up here, because the
            // switch compares names case-sensitively.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
