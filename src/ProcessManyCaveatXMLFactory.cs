/*
 * Reads one row returned by the ProcessManyCaveatXML procedure into a Caveat entity. Each column
 * is located by name, checked for DBNull and read with the getter for its expected type, so null
 * columns keep the defaults of a freshly built Caveat. Alongside the standard caveat and audit
 * columns it reads ActionRequired, a string that only this factory among the Caveat readers here
 * fills in. The reader must already be on a row; moving through the result set is the caller's
 * task.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyCaveatXMLFactory : IDomainObjectFactory<Caveat>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Populates a <see cref="Caveat"/> entity
        /// from a SqlDataReader.
        /// </summary>
        /// <param name="reader">The SqlDataReader.</param>
        /// <returns>The entity.</returns>
        public Caveat Construct(IDataReader reader)
        {
            Caveat item = new Caveat();

            // Lookups are by name, so reordering the procedure's output columns is harmless, but
            // dropping one makes GetOrdinal throw.
            int ordinal = reader.GetOrdinal("CaveatID");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CaveatCode");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CaveatDescription");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatDescription = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CaveatText");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatText = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                // DivisionID and Sequence are read by GetInt16, so those result columns must be
                // 16-bit integers.
                item.DivisionID = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                item.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CaveatType");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CaveatSubType");
            if (!reader.IsDBNull(ordinal))
            {
                item.CaveatSubType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                // Active comes back through GetBoolean and needs a bit-typed column.
                item.Active = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(ordinal))
            {
                item.Sequence = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                item.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // Audit timestamps are read as DateTime with no time-zone adjustment.
                item.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal))
            {
                // ActionRequired is copied as the raw string the procedure returns; no list of
                // allowed values is enforced here.
                item.ActionRequired = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("JSONData");
            if (!reader.IsDBNull(ordinal))
            {
                // JSONData is stored as unparsed text.
                item.JSONData = reader.GetString(ordinal);
            }
            
            // The entity is returned even if every column was null, so the caller gets an
            // all-default Caveat rather than null.
            return item;
        }

        #endregion
    }
}
