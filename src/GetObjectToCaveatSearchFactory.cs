/*
 * Turns one row of the GetObjectToCaveatSearch result set into an ObjectToCaveat entity. Construct
 * is handed a reader that is already on a row. It looks up each column by name, skips any column
 * holding NULL, copies the rest into the matching property with a typed getter, and returns the
 * entity. It never advances the reader, so whoever calls it must move through the rows. The
 * repository's search method pairs this factory with GetObjectToCaveatSearchSelectionFactory,
 * which builds the command whose result this reads.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetObjectToCaveatSearchFactory.
    /// </summary>
    internal class GetObjectToCaveatSearchFactory : IDomainObjectFactory<ObjectToCaveat>
    {
        #region IDomainObjectFactory<ObjectToCaveat> Members

        /// <summary>
        /// Construct a ObjectToCaveat object from the passed reader.
        /// </summary>
        public ObjectToCaveat Construct(IDataReader reader)
        {
            // A new entity is made on each call. A property whose column is NULL keeps whatever
            // value the ObjectToCaveat constructor gives it, so afterwards a NULL column and that
            // default look the same.
            ObjectToCaveat objectToCaveat = new ObjectToCaveat();

            // This variable is reused for each column's ordinal. GetOrdinal throws when the name
            // is not in the result, so every column read below, RCount included, must be present
            // in the result set.
            int index;
            // RCount DB Field - BusinessEntity Property
            index = reader.GetOrdinal("RCount");
            // IsDBNull has to be checked first, because a typed getter on a NULL column throws
            // instead of returning a default.
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.RCount = reader.GetInt32(index);
            }

            // ObjectToCaveatID - BusinessEntity Property
            index = reader.GetOrdinal("ObjectToCaveatID");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.ObjectToCaveatID = reader.GetInt32(index);
            }

            // DivisionID - BusinessEntity Property
            index = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(index))
            {
                // GetInt16 expects a 16-bit column, smallint in SQL Server. The typed getters of
                // SqlDataReader do not convert, so a column of another width fails here instead of
                // being narrowed.
                objectToCaveat.DivisionID = reader.GetInt16(index);
            }

            // LocationID - BusinessEntity Property
            index = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.LocationID = reader.GetInt32(index);
            }

            // JobID - BusinessEntity Property
            index = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(index))
            {
                // JobID is read as a 64-bit value, which matches the Int64 jobID parameter that
                // the search, insert and update commands send.
                objectToCaveat.JobID = reader.GetInt64(index);
            }

            // CaveatID - BusinessEntity Property
            index = reader.GetOrdinal("CaveatID");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.CaveatID = reader.GetInt32(index);
            }

            // BelongsTo - BusinessEntity Property
            index = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.BelongsTo = reader.GetString(index);
            }

            // RecordID - BusinessEntity Property
            index = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.RecordID = reader.GetString(index);
            }

            // CaveatText - BusinessEntity Property
            index = reader.GetOrdinal("CaveatText");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.CaveatText = reader.GetString(index);
            }

            // Flags - BusinessEntity Property
            index = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.Flags = reader.GetInt32(index);
            }

            // SequenceNo - BusinessEntity Property
            index = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.SequenceNo = reader.GetInt16(index);
            }

            // CreatedOn - BusinessEntity Property
            index = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(index))
            {
                // CreatedOn, and LastUpdatedOn below, are read with GetDateTime, so both columns
                // must hold a date/time type.
                objectToCaveat.CreatedOn = reader.GetDateTime(index);
            }

            // CreatedBy - BusinessEntity Property
            index = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.CreatedBy = reader.GetString(index);
            }

            // LastUpdatedOn - BusinessEntity Property
            index = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.LastUpdatedOn = reader.GetDateTime(index);
            }

            // LastUpdatedBy - BusinessEntity Property
            index = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.LastUpdatedBy = reader.GetString(index);
            }

            // Active - BusinessEntity Property
            index = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.Active = reader.GetBoolean(index);
            }

            // JSONData is copied as a plain string. Nothing parses it here, so its content passes
            // through unchanged.
            index = reader.GetOrdinal("JSONData");
            if (!reader.IsDBNull(index))
            {
                objectToCaveat.JSONData = reader.GetString(index);
            }

            // The populated entity is returned, and the reader is still on the same row.
            return objectToCaveat;
        }
        #endregion
    }
}
