/*
 * Fetches a single Permission by its ID. The selection factory builds a
 * "GetPermissionByPermissionID" stored-procedure command with the ID as its only parameter, and
 * the row factory turns a result row into a Permission. PermissionRepository.GetPermissionByID
 * passes both to FindOne, and uses the selection factory as the name mapper when a SqlException is
 * caught. The row factory reads the same eight columns as the get-all factory in a different
 * order, which changes nothing because each column is looked up by name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetPermissionByIDFactory : IDomainObjectFactory<Permission>
    {
        /// <summary>
        /// Constructs a Permission.
        /// </summary>
        /// <param name="reader">An IDataReader with a row to construct a Permission from.</param>
        public Permission Construct(IDataReader reader)
        {
            // Starts from a new Permission. Columns that are database null are skipped, and their
            // properties keep the default.
            Permission permission = new Permission();

            // The named column must exist in the result, and its type must suit the getter; for
            // example, LocationID must be readable as Int32.
            int ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                permission.Active = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                permission.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                permission.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                permission.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                permission.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                permission.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("PermissionID");
            if (!reader.IsDBNull(ordinal))
            {
                permission.PermissionID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("PermissionName");
            if (!reader.IsDBNull(ordinal))
            {
                permission.PermissionName = reader.GetString(ordinal);
            }

            return permission;
        }
    }

    internal sealed class GetPermissionByIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the SelectCommand to get Permission by primary key.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="permissionID">PermissionID of the Permission entity.</param>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, int permissionID)
        {
            System.Data.Common.DbCommand command = db.GetStoredProcCommand("GetPermissionByPermissionID");

            // This parameter name is also the only key the mapper below accepts.
            db.AddInParameter(command, "permissionID", DbType.Int32, permissionID);

            return command;
        }

        /// <summary>
        /// Maps a database object name to a Permission property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Returns the name unchanged, "permissionID". The insert and update mappers return
                // the capitalised property name instead.
                case "permissionID":
                    return "permissionID";
                default:
                    // Any other name, including one that differs only in case, throws
                    // ArgumentException.
                    throw new ArgumentException(
                                              string.Format(
                                                  CultureInfo.CurrentCulture,
                                                  GenericResources.InvalidParameterName),
                                              dbParameter);
            }
        }
    }
}
