/*
 * Builds the "InsertPermission" stored-procedure command from a Permission and reads the ID the
 * procedure assigns back into the entity. It also maps parameter names to property names for error
 * reporting. PermissionRepository.Add passes this factory to the base Add. SetNewID reads an
 * output parameter, so it can only see a value after the command built by ConstructInsertCommand
 * has been executed. On a SqlException, the repository uses the same instance to name the property
 * in a validation error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class PermissionInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Permission>
    {
        /// <summary>
        /// Constructs the InsertCommand for a Permission.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="permission">An object with the parameter values.</param>
        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, Permission permission)
        {
            System.Data.Common.DbCommand command = db.GetStoredProcCommand("InsertPermission");


            // Each optional value is always added as a named parameter. When the entity has none,
            // the parameter gets its type and no value.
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

            // LocationID is added without a null check, so it is passed as given.
            db.AddInParameter(command, "locationID", DbType.Int32, permission.LocationID);
            // An output parameter, not an input. The procedure is expected to fill it with the new
            // row's ID, and SetNewID reads it back under this same name.
            db.AddOutParameter(command, "permissionID", DbType.Int32, permission.PermissionID);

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
        /// Sets the new Permission ID.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="command">The InsertCommand that was executed.</param>
        /// <param name="permission">The Permission to set the ID of.</param>
        public void SetNewID(Database db, System.Data.Common.DbCommand command, Permission permission)
        {
            // The value is cast straight to int, so the procedure must have set the output
            // parameter to an integer; a database null would fail the cast. After this line, the
            // entity passed to Add carries its new ID.
            int permissionID = (int)db.GetParameterValue(command, "permissionID");
            permission.PermissionID = permissionID;
        }

        /// <summary>
        /// Maps a database object name to a Permission property name.
        /// </summary>
        /// <param name="dbParameter">The database object to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Worked example: the validation message "permissionName:Required" yields
            // "permissionName", which maps to "PermissionName".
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
                case "permissionName":
                    return "PermissionName";
                // "permissionID" has no case here, so a validation message naming it falls through
                // to this ArgumentException, as does any unlisted or differently cased name.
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
