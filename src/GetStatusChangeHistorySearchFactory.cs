/*
 * Maps one row of the status change history search result into a StatusChangeHistory. Besides the
 * eight columns the other readers copy, it first reads RCount into the entity. The search result
 * set must therefore carry that column on every row, or GetOrdinal throws. Each column is still
 * copied only when it is not DBNull.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStatusChangeHistorySearchFactory : IDomainObjectFactory<StatusChangeHistory>
    {
        /// <summary>
        /// Called once per result row with the reader already on that row. Returns a new entity
        /// with any NULL column's property left at its default.
        /// </summary>
        public StatusChangeHistory Construct(IDataReader reader)
        {
            StatusChangeHistory statusChangeHistory = new StatusChangeHistory();


            // RCount is read only by this factory; the single-record and all-rows readers never
            // ask for it, so their result sets may omit it.
            int rCountColumnIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountColumnIndex))
            {
                statusChangeHistory.RCount = reader.GetInt32(rCountColumnIndex);
            }

            int statusChangeHistoryIDColumnIndex = reader.GetOrdinal("StatusChangeHistoryID");
            if (!reader.IsDBNull(statusChangeHistoryIDColumnIndex))
            {
                statusChangeHistory.StatusChangeHistoryID = reader.GetInt32(statusChangeHistoryIDColumnIndex);
            }

            int tableNameColumnIndex = reader.GetOrdinal("TableName");
            if (!reader.IsDBNull(tableNameColumnIndex))
            {
                statusChangeHistory.TableName = reader.GetString(tableNameColumnIndex);
            }

            int recordIDColumnIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDColumnIndex))
            {
                statusChangeHistory.RecordID = reader.GetInt64(recordIDColumnIndex);
            }

            int fieldNameColumnIndex = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(fieldNameColumnIndex))
            {
                statusChangeHistory.FieldName = reader.GetString(fieldNameColumnIndex);
            }

            int oldStatusIDColumnIndex = reader.GetOrdinal("OldStatusID");
            if (!reader.IsDBNull(oldStatusIDColumnIndex))
            {
                statusChangeHistory.OldStatusID = reader.GetInt32(oldStatusIDColumnIndex);
            }

            int newStatusIDColumnIndex = reader.GetOrdinal("NewStatusID");
            if (!reader.IsDBNull(newStatusIDColumnIndex))
            {
                statusChangeHistory.NewStatusID = reader.GetInt32(newStatusIDColumnIndex);
            }

            int actionedByColumnIndex = reader.GetOrdinal("ActionedBy");
            if (!reader.IsDBNull(actionedByColumnIndex))
            {
                statusChangeHistory.ActionedBy = reader.GetString(actionedByColumnIndex);
            }

            int actionedOnColumnIndex = reader.GetOrdinal("ActionedOn");
            if (!reader.IsDBNull(actionedOnColumnIndex))
            {
                statusChangeHistory.ActionedOn = reader.GetDateTime(actionedOnColumnIndex);
            }

            return statusChangeHistory;
        }
    }
}
