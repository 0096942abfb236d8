/*
 * Builds the InsertUserGroupDetail command from a UserGroupDetail, then reads the generated key
 * back into the same object. UserGroupDetailRepository.Add passes this factory to the base Add.
 * ConstructInsertCommand must run first and the command must then be executed; only after that can
 * SetNewID read the output parameter. The mapper turns parameter names from validation errors into
 * property names, including the output key.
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

    internal sealed class UserGroupDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<UserGroupDetail>
    {
        public DbCommand ConstructInsertCommand(Database db, UserGroupDetail userGroupDetail)
        {
            DbCommand command = db.GetStoredProcCommand("InsertUserGroupDetail");
            // UserGroupID goes in without a null test. UserGroupDetailID is not sent as an input,
            // since it comes back through the output parameter added at the end.
            db.AddInParameter(command, "userGroupID", DbType.Int32, userGroupDetail.UserGroupID);
            // Null properties use the overload without a value, so each named parameter is
            // declared on every call regardless of what the entity holds.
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
            // Size 4 is the byte width of an Int32. This output parameter receives the new key
            // after execution.
            db.AddOutParameter(command, "userGroupDetailID", DbType.Int32, 4);
            return command;
        }
        
        public void SetNewID(Database db, DbCommand command, UserGroupDetail userGroupDetail)
        {
            // The unboxing cast needs an int in the output parameter, so this must run after the
            // command has been executed. Reading it before execution, or after a run that left it
            // empty, makes the cast throw.
            int ID = (int) db.GetParameterValue(command, "UserGroupDetailID");
            userGroupDetail.UserGroupDetailID = ID;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            // Both 'userGroupDetailID' and the input names map to properties, so an error naming
            // the output key is reported against UserGroupDetailID.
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
