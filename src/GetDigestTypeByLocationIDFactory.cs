/*
 * Builds one DigestType from the current row of a data reader. Each of the nine columns is looked
 * up by name and copied only when it is not NULL.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDigestTypeByLocationIDFactory : IDomainObjectFactory<DigestType>
    {
        #region IDomainObjectFactory<DigestType> Members

        /// <summary>
        /// Reads the row the reader is already positioned on and never calls Read. The caller
        /// therefore advances the reader and calls this once per row.
        /// </summary>
        public DigestType Construct(IDataReader reader)
        {
            DigestType digestType = new DigestType();

            // Lookup is by name, so column order in the result set does not matter. A missing
            // column, however, makes GetOrdinal throw IndexOutOfRangeException.
            int columnOrdinal = reader.GetOrdinal("Active");
            // A NULL column is skipped, and the property keeps whatever the DigestType constructor
            // gave it.
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.Active = reader.GetBoolean(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.LocationID = reader.GetInt32(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.CreatedOn = reader.GetDateTime(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.CreatedBy = reader.GetString(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.LastUpdatedOn = reader.GetDateTime(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.LastUpdatedBy = reader.GetString(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("DigestTypeName");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.DigestTypeName = reader.GetString(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("DigestTypeID");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.DigestTypeID = reader.GetInt32(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.Description = reader.GetString(columnOrdinal);
            }

            // Returned even when every column was NULL.
            return digestType;
        }

        #endregion
    }
}
