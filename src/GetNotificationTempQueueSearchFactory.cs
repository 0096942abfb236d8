/*
 * Builds a NotificationTempQueue from one row of the notification queue search result, copying
 * eight columns by name and skipping any whose value is DBNull. Alongside the queue fields it
 * reads RCount, which the search result carries on each row. Every column listed here must be
 * present in that result, or the name lookup fails.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// DomainObjectFactory for Creating notification queue in Search
    /// </summary>
    internal class GetNotificationTempQueueSearchFactory : IDomainObjectFactory<NotificationTempQueue> {
        #region IDomainObjectFactory<NotificationQueue> Members

        /// <summary>
        /// Contructs the object from the Stored Procedure
        /// </summary>
        /// <param name="reader">Resultset from the SProc</param>
        /// <returns>NotificationQueue</returns>
        public NotificationTempQueue Construct(IDataReader reader) {
            NotificationTempQueue item = new NotificationTempQueue();
            int i = 0;

            // RCount is read from each row like any other column, and a row where it is NULL
            // leaves RCount unset on that entity.
            i = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(i)) {
                item.RCount = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("NotificationTempQueueID");
            if (!reader.IsDBNull(i)) {
                item.NotificationTempQueueID = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("NotificationCategoryName");
            if (!reader.IsDBNull(i)) {
                item.NotificationCategoryName = reader.GetString(i);
            }

            i = reader.GetOrdinal("NotificationTriggerName");
            if (!reader.IsDBNull(i)) {
                item.NotificationTriggerName = reader.GetString(i);
            }

            i = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(i)) {
                item.BelongsTo = reader.GetString(i);
            }

            i = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(i)) {
                item.RecordID = reader.GetString(i);
            }

            i = reader.GetOrdinal("IsProcessing");
            if (!reader.IsDBNull(i)) {
                // IsProcessing is read with GetBoolean, so the column has to hold a bit value;
                // NULL leaves the property untouched.
                item.IsProcessing = reader.GetBoolean(i);
            }

            i = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(i)) {
                item.Flags = reader.GetInt32(i);
            }

            return item;
        }

        #endregion

    }
}
