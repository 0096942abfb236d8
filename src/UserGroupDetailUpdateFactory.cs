/*
 * Builds the UpdateUserGroupDetail command from a UserGroupDetail, and maps its parameter names
 * back to property names for UserGroupDetailRepository.HandleSqlException.
 * UserGroupDetailRepository.Save hands this factory to the base Save, and on a SqlException the
 * same instance serves as the mapper. The names here must therefore match the parameter names the
 * procedure puts in its validation messages, or the mapper throws ArgumentException instead.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    
    internal class UserGroupDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<UserGroupDetail>
    {
        public DbCommand ConstructUpdateCommand(Database db, UserGroupDetail userGroupDetail)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateUserGroupDetail");
            // Unlike the insert, the update sends the existing key as an input, and both IDs go in
            // without a null test.
            db.AddInParameter(command, "userGroupDetailID", DbType.Int32, userGroupDetail.UserGroupDetailID);
            db.AddInParameter(command, "userGroupID", DbType.Int32, userGroupDetail.UserGroupID);
            // A null property is added through the overload without a value, so all eight
            // parameters are declared on every call. For example, a detail whose UserName is null
            // still gets a 'userName' parameter, just without a value.
            if (userGroupDetail.UserName == null)
            {
                db.AddInParameter(command, "userName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "userName", DbType.String, userGroupDetail.UserName);
            }
            if (userGroupDetail.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, userGroupDetail.Flags);
            }
            if (userGroupDetail.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, userGroupDetail.LastUpdatedOn);
            }
            if (userGroupDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, userGroupDetail.LastUpdatedBy);
            }
            if (userGroupDetail.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, userGroupDetail.CreatedOn);
            }
            if (userGroupDetail.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, userGroupDetail.CreatedBy);
            }
            return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            // Names are case-sensitive: an error naming 'flags' reports Flags, while any unlisted
            // name throws ArgumentException carrying that name.
            switch (dbParameter)
            {
                case "userGroupDetailID": 
                    return "UserGroupDetailID"; 
                case "userGroupID": 
                    return "UserGroupID"; 
                case "userName": 
                    return "UserName"; 
                case "flags": 
                    return "Flags"; 
                case "lastUpdatedOn": 
                    return "LastUpdatedOn"; 
                case "lastUpdatedBy": 
                    return "LastUpdatedBy"; 
                case "createdOn": 
                    return "CreatedOn"; 
                case "createdBy": 
                    return "CreatedBy"; 
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
