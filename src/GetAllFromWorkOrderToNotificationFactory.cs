/*
 * Builds one WorkOrderToNotification from the row the data reader is currently on, copying eleven
 * columns into the matching properties. Each column is found by name, so column order in the
 * result set does not matter, but every named column must be present. A NULL column is skipped, so
 * that property keeps whatever value the new object's constructor gave it. The caller must advance
 * the reader to a row before calling Construct, and calls it once per row to get a fresh object
 * each time.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromWorkOrderToNotificationFactory : IDomainObjectFactory<WorkOrderToNotification>
	{
        public WorkOrderToNotification Construct(IDataReader reader)
        {
            var @object = new WorkOrderToNotification();
            
                        // GetOrdinal looks the column up by name and throws
                        // IndexOutOfRangeException if the result set lacks it, so renaming or
                        // dropping a column in the procedure's output breaks this factory at the
                        // first row.
                        int ordinalWorkOrderToNotificationID = reader.GetOrdinal("WorkOrderToNotificationID");
if (!reader.IsDBNull(ordinalWorkOrderToNotificationID))
                        	{
                        		// The typed getters do no conversion, so the column must come back
                        		// as an int here or the read throws InvalidCastException; the same
                        		// holds for each getter below.
                        		@object.WorkOrderToNotificationID = reader.GetInt32(ordinalWorkOrderToNotificationID);
                        	}
int ordinalBelongsTo = reader.GetOrdinal("BelongsTo");
if (!reader.IsDBNull(ordinalBelongsTo))
                        	{
                        		@object.BelongsTo = reader.GetString(ordinalBelongsTo);
                        	}
int ordinalRecordID = reader.GetOrdinal("RecordID");
if (!reader.IsDBNull(ordinalRecordID))
                        	{
                        		@object.RecordID = reader.GetString(ordinalRecordID);
                        	}
int ordinalStatusID = reader.GetOrdinal("StatusID");
if (!reader.IsDBNull(ordinalStatusID))
                        	{
                        		@object.StatusID = reader.GetInt32(ordinalStatusID);
                        	}
int ordinalDetail = reader.GetOrdinal("Detail");
if (!reader.IsDBNull(ordinalDetail))
                        	{
                        		@object.Detail = reader.GetString(ordinalDetail);
                        	}
int ordinalFlags = reader.GetOrdinal("Flags");
if (!reader.IsDBNull(ordinalFlags))
                        	{
                        		@object.Flags = reader.GetInt32(ordinalFlags);
                        	}
int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
if (!reader.IsDBNull(ordinalCreatedBy))
                        	{
                        		@object.CreatedBy = reader.GetString(ordinalCreatedBy);
                        	}
int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
if (!reader.IsDBNull(ordinalCreatedOn))
                        	{
                        		// CreatedOn and LastUpdatedOn are only written when the column is
                        		// not NULL, so a NULL date leaves the property at its constructor
                        		// value rather than clearing it.
                        		@object.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
                        	}
int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
if (!reader.IsDBNull(ordinalLastUpdatedBy))
                        	{
                        		@object.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
                        	}
int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
if (!reader.IsDBNull(ordinalLastUpdatedOn))
                        	{
                        		@object.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
                        	}
int ordinalActive = reader.GetOrdinal("Active");
if (!reader.IsDBNull(ordinalActive))
                        	{
                        		// Active is read from a Boolean column; a NULL there leaves the
                        		// property at the value the constructor gave it.
                        		@object.Active = reader.GetBoolean(ordinalActive);
                        	}

			return @object;			
		}
	}
}
