/*
 * Turns one row returned by the ProcessManyNotificationTempQueueXML procedure into a
 * NotificationTempQueue, copying eight columns by name and skipping any that are DBNull. Unlike
 * the search row factory, it reads ActionRequired and no RCount, so the procedure's result must
 * supply exactly these columns.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// DomainObjectFactory for Creating NotificationTempQueue.
    /// </summary>
    internal class ProcessManyNotificationTempQueueXMLFactory : IDomainObjectFactory<NotificationTempQueue> {
        #region IDomainObjectFactory<NotificationTempQueue> Members

        /// <summary>
        /// Contructs the object from the Stored Procedure
        /// </summary>
        /// <param name="reader">Resultset from the SProc</param>
        /// <returns>NotificationTempQueue</returns>
        public NotificationTempQueue Construct(IDataReader reader) {
            NotificationTempQueue item = new NotificationTempQueue();
            int i = 0;

            i = reader.GetOrdinal("NotificationTempQueueID");
            if (!reader.IsDBNull(i)) {
                // The ID is read as Int32, matching the Int32 parameter type used to fetch or
                // delete a queue item by ID.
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
                // IsProcessing needs a bit column for GetBoolean; a NULL leaves the property as
                // constructed.
                item.IsProcessing = reader.GetBoolean(i);
            }

            i = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(i)) {
                item.Flags = reader.GetInt32(i);
            }

            i = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(i)) {
                // ActionRequired is read as a string. A NULL leaves it as the new entity set it,
                // so callers see the constructed value in that case.
                item.ActionRequired = reader.GetString(i);
            }

            return item;
        }

        #endregion

    }
}
