/*
 * Turns the row returned for a single notification queue ID lookup into a NotificationQueue. It
 * reads the same twelve columns by name and assigns each one only when it is not NULL. Construct
 * works on the reader's current row and does not move the reader.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetNotificationQueueByNotificationQueueIDFactory : IDomainObjectFactory<NotificationQueue>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Columns are located by name, so the result set's column order is free. A missing column
		/// throws IndexOutOfRangeException from GetOrdinal, and a column of the wrong type throws
		/// InvalidCastException from the typed getter.
		/// </summary>
		public NotificationQueue Construct(IDataReader reader)
		{
			NotificationQueue notificationQueue = new NotificationQueue();
			int ordinal;

			ordinal = reader.GetOrdinal("NotificationQueueID");
			// Skipping NULL columns leaves the property at the value the new object was given
			// instead of failing in the getter.
			if (!reader.IsDBNull(ordinal))
			{
				// NotificationQueueID is read as Int64, matching the Int64 parameter the lookup
				// command sends. SubscriptionID, Status and Flags are read as Int32.
				notificationQueue.NotificationQueueID = reader.GetInt64(ordinal);
			}

			ordinal = reader.GetOrdinal("SubscriptionID");
			if (!reader.IsDBNull(ordinal))
			{
				notificationQueue.SubscriptionID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(ordinal))
			{
                notificationQueue.BelongsTo = reader.GetString(ordinal);
            }

			ordinal = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(ordinal))
			{
				notificationQueue.RecordID = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("Equation");
			if (!reader.IsDBNull(ordinal))
			{
                notificationQueue.Equation = reader.GetString(ordinal);
            }

			ordinal = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(ordinal))
			{
				notificationQueue.Status = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("IsPassed");
			if (!reader.IsDBNull(ordinal))
			{
				notificationQueue.IsPassed = reader.GetBoolean(ordinal);
			}

			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				notificationQueue.Flags = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				notificationQueue.CreatedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				notificationQueue.CreatedOn = reader.GetDateTime(ordinal);
			}

			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				notificationQueue.LastUpdatedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				notificationQueue.LastUpdatedOn = reader.GetDateTime(ordinal);
			}

            return notificationQueue;
        }

        #endregion
    }
}
