/*
 * Builds a JobStatusHistory entity from the current reader row returned by the lookup on a single
 * history ID. It copies eight columns by name, and a NULL column leaves its property at the value
 * a new entity starts with.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates GetJobStatusHistoryByJobStatusHistoryID.sql
    /// </summary>
    internal class GetJobStatusHistoryByJobStatusHistoryIDFactory : IDomainObjectFactory<JobStatusHistory>
    {

        /// <summary>
        /// Construct reads one row and never moves the reader, so the caller positions it first.
        /// GetOrdinal is called for all eight columns, so each one must exist in the result set
        /// even when its value is NULL.
        /// </summary>
        public JobStatusHistory Construct(IDataReader reader) 
        {
            JobStatusHistory businessEntity = new JobStatusHistory();
            // Because the lookup is by name, the procedure can return these columns in any order.
            int ordinalJobStatusHistoryID = reader.GetOrdinal("JobStatusHistoryID");
            if (!reader.IsDBNull(ordinalJobStatusHistoryID))
            {
                // The history ID and JobID are both read with GetInt64. LocationID,
                // JobStatusHistoryTypeID, OldID and NewID are read with GetInt32.
                businessEntity.JobStatusHistoryID = reader.GetInt64(ordinalJobStatusHistoryID);
            }
            int ordinalJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinalJobID))
            {
                businessEntity.JobID = reader.GetInt64(ordinalJobID);
            }
            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                businessEntity.LocationID = reader.GetInt32(ordinalLocationID);
            }
            int ordinalJobStatusHistoryTypeID = reader.GetOrdinal("JobStatusHistoryTypeID");
            if (!reader.IsDBNull(ordinalJobStatusHistoryTypeID))
            {
                businessEntity.JobStatusHistoryTypeID = reader.GetInt32(ordinalJobStatusHistoryTypeID);
            }
            int ordinalUserName = reader.GetOrdinal("UserName");
            if (!reader.IsDBNull(ordinalUserName))
            {
                businessEntity.UserName = reader.GetString(ordinalUserName);
            }
            int ordinalRecordDateTime = reader.GetOrdinal("RecordDateTime");
            if (!reader.IsDBNull(ordinalRecordDateTime))
            {
                // RecordDateTime is read with GetDateTime. When it is NULL, the property keeps the
                // value a new JobStatusHistory has.
                businessEntity.RecordDateTime = reader.GetDateTime(ordinalRecordDateTime);
            }
            int ordinalOldID = reader.GetOrdinal("OldID");
            if (!reader.IsDBNull(ordinalOldID))
            {
                businessEntity.OldID = reader.GetInt32(ordinalOldID);
            }
            int ordinalNewID = reader.GetOrdinal("NewID");
            if (!reader.IsDBNull(ordinalNewID))
            {
                businessEntity.NewID = reader.GetInt32(ordinalNewID);
            }
            // The entity is returned whether or not any column held a value.
            return businessEntity;
        }
    }
}
