/*
 * Maps one row of the GetWorkOrderToNotificationSearch result into a WorkOrderToNotification, for
 * the repository's search method together with the search selection factory. It reads the same
 * columns as the single-row reader plus RCount, so the search procedure must return RCount on
 * every row. Each column is located by name with GetOrdinal, which throws if the name is absent,
 * and DBNull values are skipped.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetWorkOrderToNotificationSearchFactory : IDomainObjectFactory<WorkOrderToNotification>
	{
		
		public WorkOrderToNotification Construct(IDataReader reader)
		{
			WorkOrderToNotification resultWorkOrderToNotification = new WorkOrderToNotification();
			
			// RCount comes from the search result set and is stored on each returned entity. The
			// single-row reader does not read it.
			int ordRCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordRCount))
			resultWorkOrderToNotification.RCount = reader.GetInt32(ordRCount);
			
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
			
			// A NULL Active leaves the property as the constructor set it rather than forcing
			// false.
			int ordActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordActive))
			resultWorkOrderToNotification.Active = reader.GetBoolean(ordActive);
			
			return resultWorkOrderToNotification;
		}
	}
}
