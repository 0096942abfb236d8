/*
 * Builds one ClientContact from the reader's current row, reading twenty columns by name. Each
 * read is guarded by IsDBNull, so a null column leaves its property at the ClientContact
 * constructor's value. As with the other entity factories, the caller supplies the reader, moves
 * it from row to row, and calls Construct once per row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This factory implements only the entity-building interface; it has no command or
    /// parameter-name mapping of its own.
    /// </summary>
    internal class ProcessManyClientContactXMLFactory : IDomainObjectFactory<ClientContact>
    {
        public ClientContact Construct(IDataReader reader)
        {
            // A new instance per call keeps rows independent.
            ClientContact value = new ClientContact();
            int ordinal;

            // Every name here must appear in the result set; IDataReader.GetOrdinal throws
            // IndexOutOfRangeException for a missing column.
            ordinal = reader.GetOrdinal("ClientContactID");
            // Typed getters cannot read DBNull, hence this guard before each read.
            if (!reader.IsDBNull(ordinal))
            {
                value.ClientContactID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                value.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
            {
                value.ClientID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("PrimaryAddressID");
            if (!reader.IsDBNull(ordinal))
            {
                // PrimaryAddressID is read as a 32-bit integer, so the column must be int;
                // GetInt32 does not convert wider or string types.
                value.PrimaryAddressID = (reader.GetInt32(ordinal));
            }

            ordinal = reader.GetOrdinal("Copies");
            if (!reader.IsDBNull(ordinal))
            {
                // Copies is read the same way; a null count leaves the property unset, not zero.
                value.Copies = (reader.GetInt32(ordinal));
            }

            ordinal = reader.GetOrdinal("Attention");
            if (!reader.IsDBNull(ordinal))
            {
                value.Attention = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                value.Flags = (reader.GetInt32(ordinal));
            }

            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                // Active needs a bit column for GetBoolean.
                value.Active = (reader.GetBoolean(ordinal));
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // LastUpdatedOn and CreatedOn need date-time columns.
                value.LastUpdatedOn = (reader.GetDateTime(ordinal));
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                value.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                value.CreatedOn = (reader.GetDateTime(ordinal));
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                value.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("FirstName");
            if (!reader.IsDBNull(ordinal))
            {
                // The name columns are read as strings with GetString, so they must be character
                // columns.
                value.FirstName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastName");
            if (!reader.IsDBNull(ordinal))
            {
                value.LastName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Title");
            if (!reader.IsDBNull(ordinal))
            {
                value.Title = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("MiddleName");
            if (!reader.IsDBNull(ordinal))
            {
                value.MiddleName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinal))
            {
                value.BelongsTo = reader.GetString(ordinal);
            }

            // RecordID is read with GetString, so the column must hold text; an integer column
            // would make GetString throw.
            ordinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinal))
            {
                value.RecordID = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Gender");
            if (!reader.IsDBNull(ordinal))
            {
                value.Gender = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientContactTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                // ClientContactTypeID is read as a 32-bit integer in the same guarded way.
                value.ClientContactTypeID = (reader.GetInt32(ordinal));
            }

            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal))
            {
                // ActionRequired is read as text.
                value.ActionRequired = reader.GetString(ordinal);
            }

            // The reader is not advanced.
            return value;
        }
    }

}
