/*
 * Maps each row returned by the XML-processing procedure to a ReportEventItem. For eleven named
 * columns it finds the ordinal, skips database nulls, and copies the value with the matching typed
 * getter. The last column, ActionRequired, must be present in the procedure's result set, or
 * GetOrdinal throws. The repository's ProcessManyReportEventItemXML passes this factory to Find
 * together with ProcessManyReportEventItemXMLSelectionFactory.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyReportEventItemXMLFactory : IDomainObjectFactory<ReportEventItem>
    {
        /// <summary>
        /// Creates a new item for each row. When a column is null, the matching property keeps its
        /// initial value.
        /// </summary>
        public ReportEventItem Construct(IDataReader reader)
        {
            ReportEventItem oReportEventItem;

            oReportEventItem = new ReportEventItem();
            // Columns are found by name rather than by position, so the procedure may return them
            // in any order.
            int indexReportEventItemID = reader.GetOrdinal("ReportEventItemID");

            if (!(reader.IsDBNull(indexReportEventItemID)))
            {
                oReportEventItem.ReportEventItemID = reader.GetInt32(indexReportEventItemID);
            }
            int indexReportEventID = reader.GetOrdinal("ReportEventID");

            if (!(reader.IsDBNull(indexReportEventID)))
            {
                oReportEventItem.ReportEventID = reader.GetInt32(indexReportEventID);
            }
            int indexReportBatchEventID = reader.GetOrdinal("ReportBatchEventID");

            if (!(reader.IsDBNull(indexReportBatchEventID)))
            {
                oReportEventItem.ReportBatchEventID = reader.GetInt32(indexReportBatchEventID);
            }
            int indexBelongsTo = reader.GetOrdinal("BelongsTo");

            if (!(reader.IsDBNull(indexBelongsTo)))
            {
                oReportEventItem.BelongsTo = reader.GetString(indexBelongsTo);
            }
            int indexRecordID = reader.GetOrdinal("RecordID");

            if (!(reader.IsDBNull(indexRecordID)))
            {
                // RecordID needs a 64-bit column for GetInt64, whereas the ID columns above use
                // GetInt32.
                oReportEventItem.RecordID = reader.GetInt64(indexRecordID);
            }
            int indexFlags = reader.GetOrdinal("Flags");

            if (!(reader.IsDBNull(indexFlags)))
            {
                oReportEventItem.Flags = reader.GetInt32(indexFlags);
            }
            int indexCreatedBy = reader.GetOrdinal("CreatedBy");

            if (!(reader.IsDBNull(indexCreatedBy)))
            {
                oReportEventItem.CreatedBy = reader.GetString(indexCreatedBy);
            }
            int indexCreatedOn = reader.GetOrdinal("CreatedOn");

            if (!(reader.IsDBNull(indexCreatedOn)))
            {
                oReportEventItem.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }
            int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

            if (!(reader.IsDBNull(indexLastUpdatedBy)))
            {
                oReportEventItem.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }
            int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

            if (!(reader.IsDBNull(indexLastUpdatedOn)))
            {
                oReportEventItem.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }
            // ActionRequired appears in neither the insert factory's nor the update factory's
            // parameter list, so within this code it only moves from the database into the item.
            int indexActionRequired = reader.GetOrdinal("ActionRequired");

            if (!(reader.IsDBNull(indexActionRequired)))
            {
                oReportEventItem.ActionRequired = reader.GetString(indexActionRequired);
            }
            return oReportEventItem;
        }
    }
}
