/*
 * Builds one FunctionalityToPermission from the current row of a data reader and serves the
 * repository's all-rows query. It reads nine named columns and copies each into the matching
 * property unless the column is DBNull, in which case the property keeps whatever the newly
 * created entity starts with. The caller positions the reader; this method neither advances nor
 * closes it.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromFunctionalityToPermissionFactory : IDomainObjectFactory<FunctionalityToPermission>
    {
        /// <summary>
        /// Typed getters must match the column types: GetBoolean for Active, GetInt32 for the IDs,
        /// GetDateTime for the dates and GetString for the user names.
        /// </summary>
        public FunctionalityToPermission Construct(IDataReader reader)
        {
            FunctionalityToPermission functionalityToPermission = new FunctionalityToPermission();
            int ordinal;

            // Columns are found by name with GetOrdinal, so their order in the result does not
            // matter, but each of these names must exist or GetOrdinal throws.
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
                functionalityToPermission.Active = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                functionalityToPermission.CreatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                functionalityToPermission.CreatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("FunctionalityID");
            if (!reader.IsDBNull(ordinal))
                functionalityToPermission.FunctionalityID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("FunctionalityToPermissionID");
            if (!reader.IsDBNull(ordinal))
                functionalityToPermission.FunctionalityToPermissionID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                functionalityToPermission.LastUpdatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                functionalityToPermission.LastUpdatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
                functionalityToPermission.LocationID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("PermissionID");
            if (!reader.IsDBNull(ordinal))
                functionalityToPermission.PermissionID = reader.GetInt32(ordinal);

            return functionalityToPermission;
        }
    }
}
