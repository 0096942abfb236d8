/*
 * Builds a StatusChangeHistory from the row returned when one record is fetched by its
 * StatusChangeHistoryID. The mapping is the same column-by-column copy used for the all-rows
 * result. Eight named columns are read, and each is skipped when it holds DBNull, so a NULL column
 * leaves the property at its default rather than failing.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and without fields. The caller advances the reader and calls Construct for the row.
    /// </summary>
    internal sealed class GetStatusChangeHistoryByStatusChangeHistoryIDFactory :
        IDomainObjectFactory<StatusChangeHistory>
    {
        /// <summary>
        /// Get the current state of the specified object from the StatusChangeHistory table.
        /// </summary>
        /// <param name="reader">The IDataReader containing all database information about a specific StatusChangeHistory.</param>
        public StatusChangeHistory Construct(IDataReader reader)
        {
            // A new entity is created on each call, so no object is shared between calls.
            StatusChangeHistory statusChangeHistory = new StatusChangeHistory();

            int statusChangeHistoryIDColumnIndex = reader.GetOrdinal("StatusChangeHistoryID");
            if (!reader.IsDBNull(statusChangeHistoryIDColumnIndex)) {
                statusChangeHistory.StatusChangeHistoryID = reader.GetInt32( statusChangeHistoryIDColumnIndex);
            }

            int tableNameColumnIndex = reader.GetOrdinal("TableName");
            if (!reader.IsDBNull(tableNameColumnIndex)) {
                statusChangeHistory.TableName = reader.GetString( tableNameColumnIndex);
            }

            int recordIDColumnIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDColumnIndex)) {
                statusChangeHistory.RecordID = reader.GetInt64( recordIDColumnIndex);
            }

            int fieldNameColumnIndex = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(fieldNameColumnIndex)) {
                statusChangeHistory.FieldName = reader.GetString( fieldNameColumnIndex);
            }

            int oldStatusIDColumnIndex = reader.GetOrdinal("OldStatusID");
            if (!reader.IsDBNull(oldStatusIDColumnIndex)) {
                statusChangeHistory.OldStatusID = reader.GetInt32( oldStatusIDColumnIndex);
            }

            int newStatusIDColumnIndex = reader.GetOrdinal("NewStatusID");
            if (!reader.IsDBNull(newStatusIDColumnIndex)) {
                statusChangeHistory.NewStatusID = reader.GetInt32( newStatusIDColumnIndex);
            }

            int actionedByColumnIndex = reader.GetOrdinal("ActionedBy");
            if (!reader.IsDBNull(actionedByColumnIndex)) {
                statusChangeHistory.ActionedBy = reader.GetString( actionedByColumnIndex);
            }

            int actionedOnColumnIndex = reader.GetOrdinal("ActionedOn");
            if (!reader.IsDBNull(actionedOnColumnIndex)) {
                // Every getter sits behind an IsDBNull check because calling GetDateTime or
                // GetString on a NULL value would throw. With the check, a NULL ActionedOn simply
                // leaves the property unset.
                statusChangeHistory.ActionedOn = reader.GetDateTime( actionedOnColumnIndex);
            }

            return statusChangeHistory;
        }
    }
}
