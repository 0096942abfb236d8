/*
 * Builds one Courier from the current row of the reader returned by GetCourierSearch. Columns are
 * read by name, so a missing column makes GetOrdinal throw IndexOutOfRangeException. A DBNull
 * column is skipped, and the property keeps a new Courier's default.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetCourierSearchFactory : IDomainObjectFactory<Courier>
    {
        #region IDomainObjectFactory<Courier> Members

        /// <summary>
        /// Reads the same eight columns as the other courier row factories and leaves advancing the
        /// reader to the caller. A getter whose type does not match the stored column, for example
        /// GetBoolean on a non-bit Active, throws InvalidCastException.
        /// </summary>
        public Courier Construct(IDataReader reader)
        {
            Courier courier = new Courier();
            int ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
                courier.Active = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("CourierID");
            if (!reader.IsDBNull(ordinal))
                courier.CourierID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("CourierName");
            if (!reader.IsDBNull(ordinal))
                courier.CourierName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                courier.CreatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                courier.CreatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                courier.LastUpdatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                courier.LastUpdatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
                courier.LocationID = reader.GetInt32(ordinal);

            return courier;
        }
        #endregion
    }
}
