/*
 * Builds one WorkCenterJobTrackingDetail from the reader's current row by copying seven columns,
 * by name, into the matching properties. Construct does not advance the reader, so the caller must
 * put it on a row first and call Construct once for each row.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromWorkCenterJobTrackingDetailFactory : IDomainObjectFactory<WorkCenterJobTrackingDetail>
    {
        /// <summary>
        /// Each column is found by name, so the column order in the result set does not matter. A
        /// missing column makes GetOrdinal throw IndexOutOfRangeException.
        /// </summary>
        public WorkCenterJobTrackingDetail Construct(IDataReader reader)
        {
            WorkCenterJobTrackingDetail workCenterJobTrackingDetail = new WorkCenterJobTrackingDetail();

            int ordinal = reader.GetOrdinal("WorkCenterJobTrackingDetailID");
            // A NULL column is skipped rather than assigned, so the property keeps whatever value
            // the new object starts with.
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTrackingDetail.WorkCenterJobTrackingDetailID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("WorkCenterJobTrackingID");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTrackingDetail.WorkCenterJobTrackingID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTrackingDetail.StatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTrackingDetail.IsValid = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTrackingDetail.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("UpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTrackingDetail.UpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("UpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterJobTrackingDetail.UpdatedBy = reader.GetString(ordinal);
            }

            return workCenterJobTrackingDetail;
        }
    }
}
