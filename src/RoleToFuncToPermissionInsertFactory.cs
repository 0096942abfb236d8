/*
 * Builds the insert command for a RoleToFuncToPermission entity and, once that command has run,
 * copies the database-generated key back onto the entity. ConstructInsertCommand's command must
 * execute before SetNewID is called, because SetNewID reads the output parameter that execution
 * fills in. The mapper turns each input parameter name into the matching entity property name, so
 * a validation error can name the property at fault.
 */
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class RoleToFuncToPermissionInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<RoleToFuncToPermission>
    {
          
        /// <summary>
        /// Parameter names are the camel-case forms that MapDbParameterToBusinessEntityProperty
        /// translates back, so renaming a parameter here needs a matching case there.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, RoleToFuncToPermission roleToFuncToPermission)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertRoleToFuncToPermission");
            
            // Nullable properties are checked one by one: when Active has no value, the parameter
            // is added without a value argument, and otherwise the value is passed. CreatedBy,
            // CreatedOn, LastUpdatedBy and LastUpdatedOn follow the same pattern.
            if (!roleToFuncToPermission.Active.HasValue)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, roleToFuncToPermission.Active);
            }
            
            if (roleToFuncToPermission.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, roleToFuncToPermission.CreatedBy);
            }

            if (!roleToFuncToPermission.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, roleToFuncToPermission.CreatedOn);
            }
            
            // FunctionalityToPermissionID, LocationID and RoleID are bound directly with no null
            // or value check.
            db.AddInParameter(cmd, "functionalityToPermissionID", DbType.Int32, roleToFuncToPermission.FunctionalityToPermissionID);
            
            if (roleToFuncToPermission.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, roleToFuncToPermission.LastUpdatedBy);
            }
            
            if (!roleToFuncToPermission.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, roleToFuncToPermission.LastUpdatedOn);
            }
            
            db.AddInParameter(cmd, "locationID", DbType.Int32, roleToFuncToPermission.LocationID);
            db.AddInParameter(cmd, "roleID", DbType.Int32, roleToFuncToPermission.RoleID);
            // The new key comes back in this output parameter, which SetNewID reads after the command runs.
            db.AddOutParameter(cmd, "roleToFuncToPermissionID", DbType.Int32, 4);
            
            return cmd;
        }

        /// <summary>
        /// Method that allows to set the ID of the just added RoleToFuncToPermission
        /// object in case a new one wants to be created
        /// </summary>
        /// <param name="db">
        /// Database object that is going to be used to perform a newRoleToFuncToPermission
        /// </param>
        /// <param name="command">
        /// Command that insert the RoleToFuncToPermission object
        /// </param>
        /// <param name="roleToFuncToPermission">
        /// RoleToFuncToPermission business entity
        /// </param>
        public void SetNewID(Database db, DbCommand command, RoleToFuncToPermission roleToFuncToPermission)
        {
            // The parameter value is unboxed straight to int, so it must hold an Int32 when this
            // runs, which is only the case after the insert command has executed.
            int newRoleToFuncToPermissionID = (int)db.GetParameterValue(command, "roleToFuncToPermissionID");
            roleToFuncToPermission.RoleToFuncToPermissionID = newRoleToFuncToPermissionID;
        }


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Eight input names map from camel case to the property's Pascal case, so "locationID"
            // becomes "LocationID". The output key roleToFuncToPermissionID is not among them, so
            // that name, like any unknown name, throws ArgumentException.
            switch (dbParameter)
            {
                case "active":
                    {
                        return "Active";
                    }
                case "createdBy":
                    {
                        return "CreatedBy";
                    }
                case "createdOn":
                    {
                        return "CreatedOn";
                    }
                case "functionalityToPermissionID":
                    {
                        return "FunctionalityToPermissionID";
                    }
                case "lastUpdatedBy":
                    {
                        return "LastUpdatedBy";
                    }
                case "lastUpdatedOn":
                    {
                        return "LastUpdatedOn";
                    }
                case "locationID":
                    {
                        return "LocationID";
                    }
                case "roleID":
                    {
                        return "RoleID";
                    }
                default:
                    {
                        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                    }
            }
        }
    }
}
