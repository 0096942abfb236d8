/*
 * Builds the UpdateRoleToFuncToPermission stored procedure call from an entity. It sends every
 * field, including the record's own identifier, which tells the procedure which row to change.
 * Nullable fields are sent without a value when null, while the identifier fields are always sent
 * with their value. The mapper translates a parameter name from a validation error back into the
 * entity's property name.
 */
using System;
using System.Data.Common;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class RoleToFuncToPermissionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<RoleToFuncToPermission>
    {
        public RoleToFuncToPermissionUpdateFactory()
        {
        }

        /// <summary>
        /// Every field is sent, the creation audit fields included, and the command is returned
        /// unexecuted.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, RoleToFuncToPermission roleToFuncToPermission)
        {
			DbCommand command = db.GetStoredProcCommand("UpdateRoleToFuncToPermission");
			// A null property is still added as a parameter, just without a value, so the
			// parameter is always present on the command.
			if(roleToFuncToPermission.Active == null)
			    db.AddInParameter(command, "active", System.Data.DbType.Boolean);
			else
				db.AddInParameter(command, "active", System.Data.DbType.Boolean, roleToFuncToPermission.Active);
			if(roleToFuncToPermission.CreatedBy == null)
			    db.AddInParameter(command, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "createdBy", System.Data.DbType.String, roleToFuncToPermission.CreatedBy);
			if(roleToFuncToPermission.CreatedOn == null)
			    db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, roleToFuncToPermission.CreatedOn);
			// FunctionalityToPermissionID is added with its value directly, with no null branch.
			db.AddInParameter(command, "functionalityToPermissionID", DbType.Int32, roleToFuncToPermission.FunctionalityToPermissionID);
			if(roleToFuncToPermission.LastUpdatedBy == null)
			    db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, roleToFuncToPermission.LastUpdatedBy);
			if(roleToFuncToPermission.LastUpdatedOn == null)
			    db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, roleToFuncToPermission.LastUpdatedOn);
			db.AddInParameter(command, "locationID", DbType.Int32, roleToFuncToPermission.LocationID);
			db.AddInParameter(command, "roleID", DbType.Int32, roleToFuncToPermission.RoleID);
			// roleToFuncToPermissionID is an input here; it identifies the record being updated.
			db.AddInParameter(command, "roleToFuncToPermissionID", DbType.Int32, roleToFuncToPermission.RoleToFuncToPermissionID);
            
			return command;
        }
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps each camelCase parameter to its PascalCase property, for example "roleID" to
        /// "RoleID". All nine parameters the command adds are covered.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "functionalityToPermissionID":
                    return "FunctionalityToPermissionID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "roleID":
                    return "RoleID";
                case "roleToFuncToPermissionID":
                    return "RoleToFuncToPermissionID";
                // Any other name throws ArgumentException, which then replaces the validation
                // exception the repository would have raised.
                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
