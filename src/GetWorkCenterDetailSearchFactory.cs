/*
 * Turns one row of the GetWorkCenterDetailSearch result into a WorkCenterDetail by copying twelve
 * named columns, RCount among them, onto properties of the same names. The reader must already sit
 * on a row. Construct reads only that row and never moves the reader, so each row needs its own
 * call.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetWorkCenterDetailSearchFactory : IDomainObjectFactory<WorkCenterDetail>
    {
        public WorkCenterDetail Construct(IDataReader reader)
        {
            WorkCenterDetail workCenterDetail = new WorkCenterDetail();

            // RCount comes first here and is read per row like the other columns. It is the one
            // column in this factory that ProcessManyWorkCenterDetailXMLFactory does not read.
            int ordinal = reader.GetOrdinal("RCount");
            // A NULL column is skipped, so the property keeps its initial value and the typed
            // getter is never called on a NULL.
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.RCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("WorkCenterDetailID");
            if (!reader.IsDBNull(ordinal))
            {
                // WorkCenterDetailID is read with GetInt64 and WorkCenterID with GetInt32, so the
                // result columns must hold a 64-bit and a 32-bit integer respectively for these
                // getters.
                workCenterDetail.WorkCenterDetailID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("WorkCenterDetailName");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.WorkCenterDetailName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("WorkCenterID");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.WorkCenterID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.DigestCode = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.AnalysisCode = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Capacity");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.Capacity = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.CreatedBy = reader.GetString(ordinal);
            }

            return workCenterDetail;
        }
    }
}
