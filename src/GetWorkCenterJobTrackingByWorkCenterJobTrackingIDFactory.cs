/*
 * Turns one row of the by-ID lookup result into a WorkCenterJobTracking entity, using the same
 * fourteen columns and read pattern as the list query. Each column's ordinal is resolved by name
 * and tested for DBNull, and the value is assigned through the typed getter only when it is
 * present. A null column leaves the property as the constructor set it. The method reads only the
 * current row, so the caller must have called Read first and decides how many rows to consume.
 */
using System;
using System.Text;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkCenterJobTrackingByWorkCenterJobTrackingIDFactory : IDomainObjectFactory<WorkCenterJobTracking>
    {
        #region IDomainObjectFactory implementation

        public WorkCenterJobTracking Construct(IDataReader reader)
        {
            WorkCenterJobTracking workCenterJobTracking = new WorkCenterJobTracking();

            // Holds each column's position in turn. The lookup is by name, so column order in the
            // procedure's result does not matter, but every name must be present.
            int ordinal;

			ordinal = reader.GetOrdinal("WorkCenterJobTrackingID");
            // Skips the read on DBNull because GetInt64 and the other typed getters throw on a
            // null value.
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.WorkCenterJobTrackingID = reader.GetInt64(ordinal);
            }


			ordinal = reader.GetOrdinal("WorkCenterTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.WorkCenterTypeID = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("WorkCenterID");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.WorkCenterID = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("WorkCenterRoutingID");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.WorkCenterRoutingID = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("AnalysisLocationID");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.AnalysisLocationID = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                // JobID is read with GetInt64, while the work-center, routing and location IDs use
                // GetInt32. Changing a column's SQL width means changing the getter to match.
                workCenterJobTracking.JobID = reader.GetInt64(ordinal);
            }


			ordinal = reader.GetOrdinal("ConnectingString");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.ConnectingString = reader.GetString(ordinal);
            }


			ordinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.Sequence = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(ordinal))
            {
                // A null IsValid column leaves the flag at the entity's initial value rather than
                // forcing false.
                workCenterJobTracking.IsValid = reader.GetBoolean(ordinal);
            }


			ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.Flags = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // The audit timestamps and user names are copied only when present, so a row that
                // was never updated leaves LastUpdatedOn and LastUpdatedBy unset.
                workCenterJobTracking.LastUpdatedOn = reader.GetDateTime(ordinal);
            }


			ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.LastUpdatedBy = reader.GetString(ordinal);
            }


			ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.CreatedOn = reader.GetDateTime(ordinal);
            }


			ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTracking.CreatedBy = reader.GetString(ordinal);
            }

            // Returns a fully populated entity on every call, even if every column was null.
            return workCenterJobTracking;
        }

        #endregion
    }
}
