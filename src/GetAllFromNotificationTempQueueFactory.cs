/*
 * Turns the current row of a data reader into a NotificationTempQueue, one column at a time.
 * Construct does all of the work. For each of the seven columns it finds the ordinal by name,
 * skips the column when it holds DBNull, and otherwise reads it with a getter of the column's own
 * type. A skipped column leaves that property at whatever the NotificationTempQueue constructor
 * gave it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromNotificationTempQueueFactory : IDomainObjectFactory<NotificationTempQueue>
	{
		public NotificationTempQueue Construct(IDataReader reader)
		{
			NotificationTempQueue notificationTempQueue = new NotificationTempQueue(); 

			// GetOrdinal throws if the result set has no column of this name, so the procedure
			// must return all seven columns, even when their values are NULL.
			int notificationTempQueueIDIndex = reader.GetOrdinal("NotificationTempQueueID");
			if (!reader.IsDBNull(notificationTempQueueIDIndex))
			{
				notificationTempQueue.NotificationTempQueueID = reader.GetInt32(notificationTempQueueIDIndex);
			}
			int notificationCategoryNameIndex = reader.GetOrdinal("NotificationCategoryName");
			if (!reader.IsDBNull(notificationCategoryNameIndex))
			{
				notificationTempQueue.NotificationCategoryName = reader.GetString(notificationCategoryNameIndex);
			}
			int notificationTriggerNameIndex = reader.GetOrdinal("NotificationTriggerName");
			if (!reader.IsDBNull(notificationTriggerNameIndex))
			{
				notificationTempQueue.NotificationTriggerName = reader.GetString(notificationTriggerNameIndex);
			}
			int belongsToIndex = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsToIndex))
			{
				notificationTempQueue.BelongsTo = reader.GetString(belongsToIndex);
			}
			int recordIDIndex = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDIndex))
			{
				notificationTempQueue.RecordID = reader.GetString(recordIDIndex);
			}
			int isProcessingIndex = reader.GetOrdinal("IsProcessing");
			if (!reader.IsDBNull(isProcessingIndex))
			{
				notificationTempQueue.IsProcessing = reader.GetBoolean(isProcessingIndex);
			}
			int flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex))
			{
				notificationTempQueue.Flags = reader.GetInt32(flagsIndex);
			}

			return notificationTempQueue;
		}

	}
}
