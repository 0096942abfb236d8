/*
 * Builds one Oven from the current row of a GetOvenSearch result. OvenRepository.GetOvenSearch
 * pairs it with GetOvenSearchSelectionFactory, which builds the command. Each of the nine columns
 * is looked up by name and copied only when it is not NULL, so a NULL column leaves that property
 * of the new Oven at its default.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region INCLUDES

    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    #endregion

    #region Globals

    /// <summary>
    /// This Class exposes the method for Construct Oven entity.
    /// </summary>
    internal class GetOvenSearchFactory : IDomainObjectFactory<Oven>
    {
        /// <summary>
        /// Reads only the row the reader is already positioned on and never moves the reader
        /// itself. A new Oven is created on every call, so no state carries over between rows.
        /// </summary>
        public Oven Construct(IDataReader reader)
        {
            Oven oven = new Oven();

            int fieldIndex;

            // GetBoolean needs a bit column; any other column type throws InvalidCastException. A
            // column missing from the result set makes GetOrdinal throw.
            fieldIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(fieldIndex))
            {
                oven.Active = reader.GetBoolean(fieldIndex);
            }

            fieldIndex = reader.GetOrdinal("OvenID");
            if (!reader.IsDBNull(fieldIndex))
            {
                oven.OvenID = reader.GetInt32(fieldIndex);
            }

            fieldIndex = reader.GetOrdinal("OvenName");
            if (!reader.IsDBNull(fieldIndex))
            {
                oven.OvenName = reader.GetString(fieldIndex);
            }

            fieldIndex = reader.GetOrdinal("OvenDescription");
            if (!reader.IsDBNull(fieldIndex))
            {
                oven.OvenDescription = reader.GetString(fieldIndex);
            }

            fieldIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(fieldIndex))
            {
                oven.CreatedBy = reader.GetString(fieldIndex);
            }

            // CreatedOn and LastUpdatedOn are read with GetDateTime, so those columns must hold
            // date-time values.
            fieldIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(fieldIndex))
            {
                oven.CreatedOn = reader.GetDateTime(fieldIndex);
            }

            fieldIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(fieldIndex))
            {
                oven.LastUpdatedBy = reader.GetString(fieldIndex);
            }

            fieldIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(fieldIndex))
            {
                oven.LastUpdatedOn = reader.GetDateTime(fieldIndex);
            }

            // The blocks can run in any order, because each one finds its column by name rather
            // than by position.
            fieldIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(fieldIndex))
            {
                oven.LocationID = reader.GetInt32(fieldIndex);
            }

            return oven;
        }
    }
    #endregion
}
