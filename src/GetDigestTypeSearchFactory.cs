/*
 * Builds one DigestType from the current row of a data reader. It reads the same nine columns as
 * GetDigestTypeByLocationIDFactory in a different order, which has no effect because each column
 * is found by name.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDigestTypeSearchFactory : IDomainObjectFactory<DigestType>
    {
        #region IDomainObjectFactory<DigestType> Members

        /// <summary>
        /// Does not move the reader, so the caller calls Read and then this method for each row. A
        /// column name absent from the result set makes GetOrdinal throw.
        /// </summary>
        public DigestType Construct(IDataReader reader)
        {
            DigestType digestType = new DigestType();

            int columnOrdinal = reader.GetOrdinal("Active");
            // Each IsDBNull check leaves a NULL column's property at its default instead of
            // calling a typed getter, which would throw on NULL.
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.Active = reader.GetBoolean(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("DigestTypeID");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.DigestTypeID = reader.GetInt32(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.LocationID = reader.GetInt32(columnOrdinal);
            }

            columnOrdinal = reader.GetOrdinal("DigestTypeName");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.DigestTypeName = reader.GetString(columnOrdinal);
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

            // No column is required to be non-NULL; an all-NULL row still yields a DigestType with
            // default values.
            columnOrdinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(columnOrdinal))
            {
                digestType.Description = reader.GetString(columnOrdinal);
            }

            return digestType;
        }

        #endregion
    }
}
