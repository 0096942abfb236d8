/*
 * Builds the command that the RoleToFunctionality repository's Save method runs to update an
 * existing row, binding every property, including the key that selects the row. Its mapper lets
 * HandleSqlException report a validation error against the entity property named by the failing
 * parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{    
    internal class RoleToFunctionalityUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<RoleToFunctionality>
    {
        public DbCommand ConstructUpdateCommand(Database db, RoleToFunctionality roleToFunctionality)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateRoleToFunctionality");
            
            // A null or valueless property is added with no value argument, and CreatedBy,
            // CreatedOn, Flags, LastUpdatedBy and LastUpdatedOn all follow this pattern.
            if (roleToFunctionality.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, roleToFunctionality.CreatedBy);
            }

            if (!roleToFunctionality.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, roleToFunctionality.CreatedOn);
            }

            if (!roleToFunctionality.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, roleToFunctionality.Flags);
            }
            
            // FunctionalityID and RoleID are bound as they are, with no null check.
            db.AddInParameter(cmd, "functionalityID", DbType.Int32, roleToFunctionality.FunctionalityID);
            
            if (roleToFunctionality.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, roleToFunctionality.LastUpdatedBy);
            }

            if (!roleToFunctionality.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, roleToFunctionality.LastUpdatedOn);
            }

            db.AddInParameter(cmd, "roleID", DbType.Int32, roleToFunctionality.RoleID);
            // Unlike the insert, the key here is an input parameter taken from the entity, so the
            // entity must already carry the key of the row to change.
            db.AddInParameter(cmd, "roleToFunctionalityID", DbType.Int32, roleToFunctionality.RoleToFunctionalityID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // All eight names map to their Pascal-case properties, the key included, so
            // "roleToFunctionalityID" gives "RoleToFunctionalityID". Any other name throws
            // ArgumentException, which replaces the validation exception the repository was
            // building.
            switch (dbParameter)
            {
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "flags": return "Flags";
                case "functionalityID": return "FunctionalityID";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "roleID": return "RoleID";
                case "roleToFunctionalityID": return "RoleToFunctionalityID";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }        
    }
}
