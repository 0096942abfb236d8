/*
 * Maps one row of the GetNotificationQueueSearch result set onto a NotificationQueue. Each column
 * is found by name and skipped when it holds DBNull, so a skipped column keeps the constructor's
 * default; otherwise it is read with a getter of its exact type. Besides the table's own fields it
 * reads RCount and EvaluatedResult. ProcessManyNotificationQueueXMLFactory reads neither and reads
 * ActionRequired instead, so the two procedures return different columns and each factory must
 * match its own procedure.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetNotificationQueueSearchFactory : IDomainObjectFactory<NotificationQueue>
	{
		public NotificationQueue Construct(IDataReader reader)
		{
			NotificationQueue notificationQueue = new NotificationQueue(); 

			// RCount is read from each row like any other column, so the search procedure must
			// return it on every row or GetOrdinal throws.
			int rCountIndex = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountIndex))
			{
				notificationQueue.RCount = reader.GetInt32(rCountIndex);
			}

			// The ID is read with GetInt64, matching the Int64 parameter that the search and
			// delete commands use. Typed getters like this one expect the column's own type, so
			// the column must come back as a 64-bit integer.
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
			// CreatedOn and LastUpdatedOn go through GetDateTime. A NULL date leaves the property
			// unset instead of writing a default date.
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
			int evaluatedResultIndex = reader.GetOrdinal("EvaluatedResult");
			if (!reader.IsDBNull(evaluatedResultIndex))
			{
				notificationQueue.EvaluatedResult = reader.GetString(evaluatedResultIndex);
			}

			return notificationQueue;
		}

	}
}
