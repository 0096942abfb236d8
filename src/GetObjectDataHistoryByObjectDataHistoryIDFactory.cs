/*
 * Turns one row, returned when an object data history entry is fetched by ID, into an
 * ObjectDataHistory entity. It reads the same eleven columns with the same typed getters as
 * GetAllFromObjectDataHistoryFactory, looking each one up by name and skipping it when it is
 * DBNull.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Sealed and holding no fields, so one instance can build any number of rows.
    /// </summary>
    internal sealed class GetObjectDataHistoryByObjectDataHistoryIDFactory : IDomainObjectFactory<ObjectDataHistory> {

        public ObjectDataHistory Construct(IDataReader reader) {
            ObjectDataHistory item = new ObjectDataHistory();
            int i = 0;

            i = reader.GetOrdinal("ObjectDataHistoryID");
            if (!reader.IsDBNull(i)) {
                // The ID is read as Int64, the same width the by-ID selection factory uses for its
                // ObjectDataHistoryID parameter.
                item.ObjectDataHistoryID = reader.GetInt64(i);
            }

            i = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(i)) {
                item.BelongsTo = reader.GetString(i);
            }

            i = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(i)) {
                item.RecordID = reader.GetString(i);
            }

            i = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(i)) {
                item.FieldName = reader.GetString(i);
            }

            i = reader.GetOrdinal("FieldDataType");
            if (!reader.IsDBNull(i)) {
                item.FieldDataType = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("FieldValue");
            if (!reader.IsDBNull(i)) {
                item.FieldValue = reader.GetString(i);
            }

            i = reader.GetOrdinal("Reason");
            if (!reader.IsDBNull(i)) {
                item.Reason = reader.GetString(i);
            }

            i = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(i)) {
                item.Flags = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("CreatedFrom");
            if (!reader.IsDBNull(i)) {
                item.CreatedFrom = reader.GetString(i);
            }

            i = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(i)) {
                // A NULL CreatedOn leaves the property as the new entity set it; no fallback value
                // is written.
                item.CreatedOn = reader.GetDateTime(i);
            }

            i = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(i)) {
                item.CreatedBy = reader.GetString(i);
            }

            return item;
        }


    }
}
