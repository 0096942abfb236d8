/*
 * Maps one row returned by ProcessManyNotificationQueueXML onto a NotificationQueue. The
 * repository's ProcessManyNotificationQueueXML passes this factory to Find together with
 * ProcessManyNotificationQueueXMLSelectionFactory. Each column is found by name and skipped when
 * it holds DBNull, so a skipped column keeps the constructor default; otherwise it is read with a
 * getter of its exact type. Unlike the search result, there is no RCount or EvaluatedResult, and
 * ActionRequired is read instead, so this factory cannot stand in for
 * GetNotificationQueueSearchFactory.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyNotificationQueueXMLFactory : IDomainObjectFactory<NotificationQueue>
	{
		public NotificationQueue Construct(IDataReader reader)
		{
			NotificationQueue notificationQueue = new NotificationQueue(); 

			// GetOrdinal throws when a column is missing, so the procedure must return all
			// thirteen named columns on every call.
			int notificationQueueIDIndex = reader.GetOrdinal("NotificationQueueID");
			if (!reader.IsDBNull(notificationQueueIDIndex))
			{
				notificationQueue.NotificationQueueID = reader.GetInt64(notificationQueueIDIndex);
			}
			int subscriptionIDIndex = reader.GetOrdinal("SubscriptionID");
			if (!reader.IsDBNull(subscriptionIDIndex))
			{
				notificationQueue.SubscriptionID = reader.GetInt32(subscriptionIDIndex);
			}
			int belongsToIndex = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsToIndex))
			{
				notificationQueue.BelongsTo = reader.GetString(belongsToIndex);
			}
			int recordIDIndex = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDIndex))
			{
				notificationQueue.RecordID = reader.GetString(recordIDIndex);
			}
			int equationIndex = reader.GetOrdinal("Equation");
			if (!reader.IsDBNull(equationIndex))
			{
				notificationQueue.Equation = reader.GetString(equationIndex);
			}
			int statusIndex = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(statusIndex))
			{
				notificationQueue.Status = reader.GetInt32(statusIndex);
			}
			int isPassedIndex = reader.GetOrdinal("IsPassed");
			if (!reader.IsDBNull(isPassedIndex))
			{
				notificationQueue.IsPassed = reader.GetBoolean(isPassedIndex);
			}
			int flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex))
			{
				notificationQueue.Flags = reader.GetInt32(flagsIndex);
			}
			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByIndex))
			{
				notificationQueue.CreatedBy = reader.GetString(createdByIndex);
			}
			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnIndex))
			{
				notificationQueue.CreatedOn = reader.GetDateTime(createdOnIndex);
			}
			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex))
			{
				notificationQueue.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			}
			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex))
			{
				notificationQueue.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			}
			// ActionRequired is read as a string. It is the only column here with no counterpart
			// in the insert and update commands.
			int actionRequiredIndex = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequiredIndex))
			{
				notificationQueue.ActionRequired = reader.GetString(actionRequiredIndex);
			}

			return notificationQueue;
		}

	}
}
