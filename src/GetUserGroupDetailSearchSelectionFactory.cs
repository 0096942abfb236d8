/*
 * Turns a GetUserGroupDetailSearchIdentity into the GetUserGroupDetailSearch stored procedure
 * command, and maps that command's parameter names back to property names.
 * UserGroupDetailRepository.HandleSqlException uses the mapper: it takes the text before the first
 * ':' of a validation error message as the parameter name and raises RepositoryValidationException
 * with the mapped property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    
    internal sealed class GetUserGroupDetailSearchSelectionFactory : ISelectionFactory<GetUserGroupDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetUserGroupDetailSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetUserGroupDetailSearch");
            // Nullable values are passed straight through. The insert and update factories differ
            // here: they switch to the AddInParameter overload without a value when a property is
            // null.
            db.AddInParameter(command, "userGroupID", DbType.Int32, domainObject.UserGroupID);
            db.AddInParameter(command, "userName", DbType.String, domainObject.UserName);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            db.AddInParameter(command, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            switch (dbParameter)
            {
                case "userGroupID": 
                    return "UserGroupID"; 
                case "userName": 
                    return "UserName"; 
                case "flags": 
                    return "Flags"; 
                case "lastUpdatedOn": 
                    return "LastUpdatedOn"; 
                case "createdOn": 
                    return "CreatedOn"; 
                case "currentPage": 
                    return "CurrentPage"; 
                case "pageSize": 
                    return "PageSize"; 
                case "sortBy": 
                    return "SortBy"; 
            }

            // Names are matched case-sensitively, so 'UserGroupID' with a capital U is rejected
            // just like an unknown name, and the ArgumentException names the parameter that failed
            // to match.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
