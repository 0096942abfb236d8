/*
 * Maps each row returned by the ProcessManyWorkOrderToNotificationXML procedure into a new
 * WorkOrderToNotification. The repository's method of the same name passes this factory to Find.
 * It reads the same eleven columns as the single-row reader and adds ActionRequired, so the
 * procedure must return all twelve names or GetOrdinal throws. DBNull values are skipped, leaving
 * the property as constructed.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyWorkOrderToNotificationXMLFactory : IDomainObjectFactory<WorkOrderToNotification>
	{
		public WorkOrderToNotification Construct(IDataReader reader)
		{
			WorkOrderToNotification resultWorkOrderToNotification = new WorkOrderToNotification();
			
			// Columns are looked up by name, so the result does not depend on the order in which
			// the procedure returns them.
			int ordWorkOrderToNotificationID = reader.GetOrdinal("WorkOrderToNotificationID");
			if (!reader.IsDBNull(ordWorkOrderToNotificationID))
			resultWorkOrderToNotification.WorkOrderToNotificationID = reader.GetInt32(ordWorkOrderToNotificationID);
			
			int ordBelongsTo = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(ordBelongsTo))
			resultWorkOrderToNotification.BelongsTo = reader.GetString(ordBelongsTo);
			
			int ordRecordID = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(ordRecordID))
			resultWorkOrderToNotification.RecordID = reader.GetString(ordRecordID);
			
			int ordStatusID = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(ordStatusID))
			resultWorkOrderToNotification.StatusID = reader.GetInt32(ordStatusID);
			
			int ordDetail = reader.GetOrdinal("Detail");
			if (!reader.IsDBNull(ordDetail))
			resultWorkOrderToNotification.Detail = reader.GetString(ordDetail);
			
			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			resultWorkOrderToNotification.Flags = reader.GetInt32(ordFlags);
			
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			resultWorkOrderToNotification.CreatedBy = reader.GetString(ordCreatedBy);
			
			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			resultWorkOrderToNotification.CreatedOn = reader.GetDateTime(ordCreatedOn);
			
			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			resultWorkOrderToNotification.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			resultWorkOrderToNotification.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			
			// Active must arrive as a bit column for GetBoolean to succeed.
			int ordActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordActive))
			resultWorkOrderToNotification.Active = reader.GetBoolean(ordActive);
			
			// ActionRequired is read as a string. It is the only column here that the single-row
			// reader lacks.
			int ordActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordActionRequired))
			resultWorkOrderToNotification.ActionRequired =reader.GetString(ordActionRequired);
			
			return resultWorkOrderToNotification;
		}
	}
}
