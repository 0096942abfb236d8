/*
 * Turns one row of an object data history result set into an ObjectDataHistory entity by copying
 * eleven named columns into the matching properties. For each column it looks up the ordinal by
 * name and skips the column when its value is DBNull. Otherwise it reads the value with a typed
 * getter, so a NULL leaves the property at whatever the new entity was constructed with.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Linq;
using System.Text;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// DomainObjectFactory for Creating ObjectDataHistory.
    /// </summary>
    internal class GetAllFromObjectDataHistoryFactory : IDomainObjectFactory<ObjectDataHistory> {
        #region IDomainObjectFactory<ObjectDataHistory> Members

        /// <summary>
        /// Contructs the object from the Stored Procedure
        /// </summary>
        /// <param name="reader">Resultset from the SProc</param>
        /// <returns>ObjectDataHistory</returns>
        public ObjectDataHistory Construct(IDataReader reader) {
            ObjectDataHistory item = new ObjectDataHistory();
            // i is reused as the ordinal of each column in turn; its initial 0 is overwritten
            // before any read.
            int i = 0;

            // GetOrdinal finds the column by name, so column order in the procedure's result does
            // not matter, but a missing column makes this lookup fail for the whole row.
            i = reader.GetOrdinal("ObjectDataHistoryID");
            if (!reader.IsDBNull(i)) {
                // The ID is read with GetInt64, while FieldDataType and Flags below use GetInt32;
                // each getter has to suit the type of its column.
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
                // CreatedOn is read as a DateTime; when the column is NULL, the property keeps the
                // value the new entity was constructed with.
                item.CreatedOn = reader.GetDateTime(i);
            }

            i = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(i)) {
                item.CreatedBy = reader.GetString(i);
            }

            return item;
        }

        #endregion

    }
}
