/*
 * Prepares the InsertRole stored procedure call for a new Role and, after the call, copies the
 * identifier the procedure assigns back onto the entity. ConstructInsertCommand adds one input
 * parameter per writable property plus an output parameter for roleID. SetNewID reads that output,
 * so it has to come after the command has executed. The mapper turns a parameter name from a
 * validation error into the matching Role property name.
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
    internal sealed class RoleInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Role>
    {
        public RoleInsertFactory()
        {
        }

        /// <summary>
        /// Parameter names are camelCase and match the names the mapper recognises, so a database
        /// validation error can be mapped back to a property.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Role role)
        {
			DbCommand command = db.GetStoredProcCommand("InsertRole");
			// When a property is null the parameter is added with no value; otherwise its value is
			// attached. The same pattern repeats for each nullable column below.
			if(role.Active == null)
			    db.AddInParameter(command, "active", System.Data.DbType.Boolean);
			else
				db.AddInParameter(command, "active", System.Data.DbType.Boolean, role.Active);
			if(role.CreatedBy == null)
			    db.AddInParameter(command, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "createdBy", System.Data.DbType.String, role.CreatedBy);
			if(role.CreatedOn == null)
			    db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, role.CreatedOn);
			if(role.Description == null)
			    db.AddInParameter(command, "description", System.Data.DbType.String);
			else
				db.AddInParameter(command, "description", System.Data.DbType.String, role.Description);
			if(role.LastUpdatedBy == null)
			    db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, role.LastUpdatedBy);
			if(role.LastUpdatedOn == null)
			    db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, role.LastUpdatedOn);
			// LocationID is added directly, without the null branch used for the other columns.
			db.AddInParameter(command, "locationID", DbType.Int32, role.LocationID);
			// roleID is an output parameter: the procedure fills it, and SetNewID reads it back.
			db.AddOutParameter(command, "roleID", DbType.Int32, role.RoleID);
			if(role.RoleName == null)
			    db.AddInParameter(command, "roleName", System.Data.DbType.String);
			else
				db.AddInParameter(command, "roleName", System.Data.DbType.String, role.RoleName);
			if(role.Flags == null)
			    db.AddInParameter(command, "flags", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "flags", System.Data.DbType.Int32, role.Flags);
			if(role.DivisionID == null)
			    db.AddInParameter(command, "divisionID", System.Data.DbType.Int16);
			else
				db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, role.DivisionID);
            
			return command;
        }
        public void SetNewID(Database db, DbCommand command, Role role)
        {
            // The output value is cast straight to int, so it is only read after the command has
            // run and the procedure has set it.
            int roleID = (int)db.GetParameterValue(command , "roleID");
            role.RoleID = roleID;
        }
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Converts each camelCase parameter name to its PascalCase Role property, for example
        /// "roleName" to "RoleName". "roleID" is not listed, so it falls to the default branch.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "description":
                    return "Description";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "roleName":
                    return "RoleName";
                case "flags":
                    return "Flags";
                case "divisionID":
                    return "DivisionID";
                // An unknown name throws ArgumentException carrying that name, and it surfaces
                // from the repository's error handler in place of a validation exception.
                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
