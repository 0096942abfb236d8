/*
 * Turns the rows of the get-all Permission query into Permission objects, and builds the command
 * that fetches those rows. PermissionRepository.GetAllFromPermission uses the selection factory to
 * create the "GetAllFromPermission" stored-procedure command. It uses the row factory to build one
 * Permission per row read. The selection factory also serves as the name mapper when that query
 * raises a SqlException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal class GetAllFromPermissionFactory : IDomainObjectFactory<Permission>
    {
        /// <summary>
        /// Constructs a Permission.
        /// </summary>
        /// <param name="reader">An IDataReader with a row to construct a Permission from.</param>
        public Permission Construct(IDataReader reader)
        {
            // Each row gets a new entity. A column that is database null is skipped, so its
            // property keeps the default of the new Permission.
            Permission permission = new Permission();

            // Columns are found by name, so their order in the result set does not matter, but
            // every named column must be present or GetOrdinal fails. Each getter must also match
            // the column's type, e.g. Active must be readable as Boolean.
            int ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                permission.Active = reader.GetBoolean(ordinal);
            }
            
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                permission.CreatedBy = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                permission.CreatedOn = reader.GetDateTime(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                permission.LastUpdatedBy = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                permission.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                permission.LocationID = reader.GetInt32(ordinal);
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

    internal sealed class GetAllFromPermissionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the SelectCommand to get all Permissions.
        /// </summary>
        /// <param name="db">The database.</param>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is not used: the command carries no parameters, so no filter
            // is applied.
            return db.GetStoredProcCommand("GetAllFromPermission");
        }

        /// <summary>
        /// This should never be called.
        /// </summary>
        /// <param name="dbParameter">The database object to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters there is no name to map, so every call throws ArgumentException.
            // If this query raises a validation-state error, HandleSqlException ends in this
            // exception rather than a RepositoryValidationException.
            throw new ArgumentException(
                                              string.Format(
                                                  CultureInfo.CurrentCulture,
                                                  GenericResources.InvalidParameterName),
                                              dbParameter);
        }
    }
}
