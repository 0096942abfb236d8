/*
 * Turns one row of a notification queue result set into a NotificationQueue object. It reads
 * twelve columns by name and copies each non-null value onto the property of the same name.
 * Construct reads only the row the reader is already on and never calls Read, so a caller that
 * loops on Read gets one object per row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromNotificationQueueFactory : IDomainObjectFactory<NotificationQueue>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Looking columns up by name makes their order in the result set irrelevant. A missing
		/// column makes GetOrdinal throw IndexOutOfRangeException, and a column of another type
		/// makes the typed getter throw InvalidCastException.
		/// </summary>
		public NotificationQueue Construct(IDataReader reader)
		{
			NotificationQueue notificationQueue = new NotificationQueue();
			int ordinal;

			ordinal = reader.GetOrdinal("NotificationQueueID");
			// A NULL column is skipped rather than passed to GetInt64, so the property keeps
			// whatever value the new object started with.
			if (!reader.IsDBNull(ordinal))
			{
				// The ID is read as a 64-bit integer, while SubscriptionID, Status and Flags are
				// read as 32-bit, so the columns must have those widths.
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
