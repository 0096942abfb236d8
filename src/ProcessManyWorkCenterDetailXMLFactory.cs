/*
 * Turns one row returned by ProcessManyWorkCenterDetailXML into a WorkCenterDetail, copying twelve
 * columns by name, from WorkCenterDetailID through ActionRequired. The reader must already be on a
 * row and is not moved, so each row needs its own Construct call.
 * WorkCenterDetailRepository.ProcessManyWorkCenterDetailXML pairs this factory with
 * ProcessManyWorkCenterDetailXMLSelectionFactory through Find.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyWorkCenterDetailXMLFactory : IDomainObjectFactory<WorkCenterDetail>
    {
        public WorkCenterDetail Construct(IDataReader reader)
        {
            WorkCenterDetail workCenterDetail = new WorkCenterDetail();

            // Each lookup is by name, and a missing column makes GetOrdinal throw
            // IndexOutOfRangeException. The procedure's result must therefore include all twelve
            // columns.
            int ordinal = reader.GetOrdinal("WorkCenterDetailID");
            // A NULL column is skipped, and the property keeps the value the new object started
            // with.
            if (!reader.IsDBNull(ordinal))
            {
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
            // Unlike GetWorkCenterDetailSearchFactory, this factory reads ActionRequired. It reads
            // it as a string, so the column must hold text.
            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal))
            {
                workCenterDetail.ActionRequired = reader.GetString(ordinal);
            }

            // The object is returned even if every column was NULL; in that case all its
            // properties hold their initial values.
            return workCenterDetail;
        }
    }
}
