/*
 * Builds one StorageAction from the row the data reader is on, copying nine columns by name into
 * matching properties. Only the current row is read, so the caller advances the reader and calls
 * Construct once per row. A column that is database NULL is passed over, and the matching property
 * keeps whatever a newly created StorageAction holds. Every named column must exist in the result
 * set, because GetOrdinal throws when a name is absent.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class defining how a StorageAction object should be Selected in the repository based on a parameter.
    /// </summary>
    /// <remarks>
    /// This class Defines the behavior and data of a StorageAction object.
    /// </remarks>
    internal class GetAllFromStorageActionFactory : IDomainObjectFactory<StorageAction>
    {
        #region IDomainObjectFactory<StorageAction> Members

        /// <summary>
        /// Implements <see cref="IDomainObjectFactory{TEntity}.Construct"/>
        /// </summary>
        /// <param name="reader">Data reader positioned on the current result set.</param>
        /// <returns>An instance of domain object 'StorageAction'.</returns>
        public StorageAction Construct(IDataReader reader)
        {
            // Created on each call, so no values leak from one row to the next.
            var storageAction = new StorageAction();
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                storageAction.CreatedBy = reader.GetString(iCreatedBy);
            }
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                storageAction.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                storageAction.Flags = reader.GetInt32(iFlags);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                storageAction.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                storageAction.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(iLocationID))
            {
                storageAction.LocationID = reader.GetInt32(iLocationID);
            }
            // The lookup is by name, so reordering columns in the result set changes nothing here,
            // but renaming a column breaks this lookup.
            int iStorageActionDescription = reader.GetOrdinal("StorageActionDescription");
            if (!reader.IsDBNull(iStorageActionDescription))
            {
                storageAction.StorageActionDescription = reader.GetString(iStorageActionDescription);
            }
            int iStorageActionID = reader.GetOrdinal("StorageActionID");
            if (!reader.IsDBNull(iStorageActionID))
            {
                // A NULL ID column leaves StorageActionID at its default instead of throwing.
                storageAction.StorageActionID = reader.GetInt32(iStorageActionID);
            }
            int iStorageActionName = reader.GetOrdinal("StorageActionName");
            if (!reader.IsDBNull(iStorageActionName))
            {
                storageAction.StorageActionName = reader.GetString(iStorageActionName);
            }
            // Returned as it is, even if all nine columns were NULL.
            return storageAction;
        }
        #endregion
    }
}
