/*
 * Converts the current row of a data reader into a JobStatusHistory entity for the by-job lookup.
 * It reads eight columns by name, skips those that are NULL, and reads each of the rest with a
 * getter fixed to that column's type.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates GetJobStatusHistoryByJobID.sql
    /// </summary>
    internal class GetJobStatusHistoryByJobIDFactory : IDomainObjectFactory<JobStatusHistory>
    {

        /// <summary>
        /// The reader must already be on a row, because this method reads only the current row and
        /// never calls Read. A missing column name makes GetOrdinal fail before any NULL test.
        /// </summary>
        public JobStatusHistory Construct(IDataReader reader) 
        {
            JobStatusHistory businessEntity = new JobStatusHistory();
            // Ordinals are found by name, so the column order in the result set does not matter.
            int ordinalJobStatusHistoryID = reader.GetOrdinal("JobStatusHistoryID");
            if (!reader.IsDBNull(ordinalJobStatusHistoryID))
            {
                // A NULL JobStatusHistoryID skips this line and leaves the property at the value a
                // new entity starts with. The same rule applies to every block below.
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
                // JobStatusHistoryTypeID, LocationID, OldID and NewID are read as 32-bit integers,
                // while the two ID keys above are read as 64-bit.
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
            // The entity is returned even if every column was NULL.
            return businessEntity;
        }
    }
}
