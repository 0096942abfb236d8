/*
 * Builds the "UpdatePermission" stored-procedure command, which carries every Permission field
 * including the ID as an input. It also maps the procedure's parameter names to property names.
 * PermissionRepository.Save passes it to the base Save. When a SqlException is caught, Save passes
 * it to HandleSqlException, which looks up here the text before the first colon of a validation
 * message. An error carrying the concurrency state becomes a ConcurrencyViolationException instead
 * and does not use this mapper.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using System.Data.Common;

    internal class PermissionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Permission>
    {
        /// <summary>
        /// Constructs the UpdateCommand.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="permission">An object with the parameter values.</param>
        public DbCommand ConstructUpdateCommand(Database db, Permission permission)
        {
            DbCommand command = db.GetStoredProcCommand("UpdatePermission");


            // Each optional value is always added by name so the procedure gets the full set. An
            // absent value is added with its type only and no value.
            if (!permission.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, permission.Active);
            }

            if (permission.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, permission.CreatedBy);
            }

            if (!permission.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, permission.CreatedOn);
            }

            if (permission.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, permission.LastUpdatedBy);
            }

            if (!permission.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, permission.LastUpdatedOn);
            }

            // LocationID and the ID are added without a null check, so they are passed as given.
            db.AddInParameter(command, "locationID", DbType.Int32, permission.LocationID);
            // Unlike in the insert command, the ID is an input parameter here and nothing is read
            // back after execution.
            db.AddInParameter(command, "permissionID", DbType.Int32, permission.PermissionID);

            if (permission.PermissionName == null)
            {
                db.AddInParameter(command, "permissionName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "permissionName", DbType.String, permission.PermissionName);
            }


            return command;
        }

        /// <summary>
        /// Maps a database object name to a Permission property name.
        /// </summary>
        /// <param name="dbParameter">The database object to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Worked example: the validation message "locationID:Invalid" splits into "locationID"
            // and "Invalid". The first part maps to "LocationID" for the
            // RepositoryValidationException.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "permissionID":
                    return "PermissionID";
                case "permissionName":
                    return "PermissionName";
                // Any name not listed here throws ArgumentException, and that exception escapes
                // from HandleSqlException in place of the validation exception.
                default:
                    throw new ArgumentException(
                                              string.Format(
                                                  CultureInfo.CurrentCulture,
                                                  GenericResources.InvalidParameterName),
                                              dbParameter);
            }
        }
    }
}
