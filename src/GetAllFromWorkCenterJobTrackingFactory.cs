/*
 * Builds a WorkCenterJobTracking entity from the current row of a data reader, reading fourteen
 * named columns one after another. For each column it finds the ordinal by name, checks for
 * database null, and only then calls the typed getter that matches the entity property. A null
 * column skips the assignment, so that property keeps whatever value the new entity started with.
 * The reader is never advanced here: the caller must already be on a row and drives the loop over
 * rows.
 */
using System;
using System.Text;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromWorkCenterJobTrackingFactory : IDomainObjectFactory<WorkCenterJobTracking>
    {
        #region IDomainObjectFactory implementation

        public WorkCenterJobTracking Construct(IDataReader reader)
        {
            WorkCenterJobTracking item = new WorkCenterJobTracking();

            // Reused for every column. GetOrdinal throws when the result set has no column of that
            // name, so the procedure's column names must match these strings exactly.
            int ordinal;

			ordinal = reader.GetOrdinal("WorkCenterJobTrackingID");
            // The null test must come first because the typed getters throw on a database null
            // instead of returning a default.
            if (!reader.IsDBNull(ordinal))
            {
                // Read as a 64-bit value, like JobID. The other ID columns use GetInt32, so each
                // getter must match the width of its column or the read fails with an invalid
                // cast.
                item.WorkCenterJobTrackingID = reader.GetInt64(ordinal);
            }


			ordinal = reader.GetOrdinal("WorkCenterTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                item.WorkCenterTypeID = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("WorkCenterID");
            if (!reader.IsDBNull(ordinal))
            {
                item.WorkCenterID = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("WorkCenterRoutingID");
            if (!reader.IsDBNull(ordinal))
            {
                item.WorkCenterRoutingID = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("AnalysisLocationID");
            if (!reader.IsDBNull(ordinal))
            {
                item.AnalysisLocationID = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                item.JobID = reader.GetInt64(ordinal);
            }


			ordinal = reader.GetOrdinal("ConnectingString");
            if (!reader.IsDBNull(ordinal))
            {
                item.ConnectingString = reader.GetString(ordinal);
            }


			ordinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(ordinal))
            {
                item.Sequence = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(ordinal))
            {
                // IsValid goes through GetBoolean, so the column must hold a bit-compatible value.
                item.IsValid = reader.GetBoolean(ordinal);
            }


			ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                item.Flags = reader.GetInt32(ordinal);
            }


			ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.LastUpdatedOn = reader.GetDateTime(ordinal);
            }


			ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.LastUpdatedBy = reader.GetString(ordinal);
            }


			ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                item.CreatedOn = reader.GetDateTime(ordinal);
            }


			ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                item.CreatedBy = reader.GetString(ordinal);
            }

            // Each call creates a new entity, so results collected by the caller never share an
            // instance.
            return item;
        }

        #endregion
    }
}
