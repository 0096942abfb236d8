/*
 * Maps one row returned by the GetWorkOrderToNotificationByWorkOrderToNotificationID procedure
 * into a new WorkOrderToNotification. The repository passes this factory to FindOne together with
 * the matching selection factory, so the column names read here must agree with that procedure's
 * result set. A column that is DBNull leaves its property at whatever the new object holds.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkOrderToNotificationByWorkOrderToNotificationIDFactory : IDomainObjectFactory<WorkOrderToNotification>
	{
		
		public WorkOrderToNotification Construct(IDataReader reader)
		{
			WorkOrderToNotification resultWorkOrderToNotification = new WorkOrderToNotification();
			
			// GetOrdinal throws when a column name is missing from the row. Renaming a column in
			// the procedure therefore breaks this reader, even for a value that may be null.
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
			
			// Active is read with GetBoolean, so the column must come back as a bit. A NULL leaves
			// Active as the constructor left it.
			int ordActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordActive))
			resultWorkOrderToNotification.Active = reader.GetBoolean(ordActive);
			
			return resultWorkOrderToNotification;
		}
	}
}
