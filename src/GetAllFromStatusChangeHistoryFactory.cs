/*
 * Turns one row of the all-rows status change history result into a StatusChangeHistory object.
 * Construct is called once per row, with the reader already positioned on that row. It looks up
 * each of eight columns by name. It skips any column holding DBNull. Otherwise it copies the value
 * with the typed getter for that column, so a NULL column leaves its property at the default.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// No fields are declared, so one instance can build entities for any number of rows.
    /// </summary>
    internal class GetAllFromStatusChangeHistoryFactory : IDomainObjectFactory<StatusChangeHistory>
    {
        /// <summary>
        /// Get a collection of all available object from the StatusChangeHistory table.
        /// </summary>
        /// <param name="reader">The IDataReader containing all database information about a StatusChangeHistory.</param>
        /// <returns>Resulting object from the database as a StatusChangeHistory object.</returns>
        public StatusChangeHistory Construct(IDataReader reader)
        {
            StatusChangeHistory statusChangeHistory = new StatusChangeHistory();


            // GetOrdinal finds the column by name, so column order in the result set does not
            // matter. A missing column makes the reader throw instead of leaving the property
            // unset.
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
                // RecordID is read with GetInt64 while the two status IDs and the key use
                // GetInt32, so this column must hold a 64-bit integer.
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
                statusChangeHistory.ActionedOn = reader.GetDateTime( actionedOnColumnIndex);
            }

            return statusChangeHistory;
        }
    }
}
