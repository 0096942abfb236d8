/*
 * Turns the current row of a data reader into a ReportEventOrder, one column at a time. For each
 * of fifteen named columns it looks up the ordinal, skips the column when it holds a database
 * null, and otherwise copies the value with the typed getter that fits the property. Construct
 * only reads the row the reader already sits on and never calls Read or closes the reader, so the
 * caller moves it forward before each call and remains its owner.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromReportEventOrderFactory : IDomainObjectFactory<ReportEventOrder>
    {
        /// <summary>
        /// Creates a new object on every call, so two rows never share an instance. A null column
        /// leaves its property at whatever value a new ReportEventOrder starts with.
        /// </summary>
        public ReportEventOrder Construct(IDataReader reader)
        {
            ReportEventOrder reportEventOrder = new ReportEventOrder();
            // GetOrdinal finds the column by name, so column order in the result set does not
            // matter. If a column is missing, GetOrdinal throws before any later column is read.
            int indexReportEventOrderID = reader.GetOrdinal("ReportEventOrderID");
            if (!(reader.IsDBNull(indexReportEventOrderID)))
            {
                reportEventOrder.ReportEventOrderID = reader.GetInt32(indexReportEventOrderID);
            }
            int indexReportEventItemID = reader.GetOrdinal("ReportEventItemID");
            if (!(reader.IsDBNull(indexReportEventItemID)))
            {
                reportEventOrder.ReportEventItemID = reader.GetInt32(indexReportEventItemID);
            }
            int indexReportEventID = reader.GetOrdinal("ReportEventID");
            if (!(reader.IsDBNull(indexReportEventID)))
            {
                reportEventOrder.ReportEventID = reader.GetInt32(indexReportEventID);
            }
            int indexReportBatchEventID = reader.GetOrdinal("ReportBatchEventID");
            if (!(reader.IsDBNull(indexReportBatchEventID)))
            {
                reportEventOrder.ReportBatchEventID = reader.GetInt32(indexReportBatchEventID);
            }
            // ItemOrder is read with GetInt16, so this getter only succeeds if the column comes
            // back as a 16-bit integer. The ID columns above are read as 32-bit values instead.
            int indexItemOrder = reader.GetOrdinal("ItemOrder");
            if (!(reader.IsDBNull(indexItemOrder)))
            {
                reportEventOrder.ItemOrder = reader.GetInt16(indexItemOrder);
            }
            int indexBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!(reader.IsDBNull(indexBelongsTo)))
            {
                reportEventOrder.BelongsTo = reader.GetString(indexBelongsTo);
            }
            int indexRecordID = reader.GetOrdinal("RecordID");
            if (!(reader.IsDBNull(indexRecordID)))
            {
                // RecordID is the only column here read with GetInt64, so it needs a 64-bit
                // column.
                reportEventOrder.RecordID = reader.GetInt64(indexRecordID);
            }
            int indexSchemeName = reader.GetOrdinal("SchemeName");
            if (!(reader.IsDBNull(indexSchemeName)))
            {
                reportEventOrder.SchemeName = reader.GetString(indexSchemeName);
            }
            int indexDigestCode = reader.GetOrdinal("DigestCode");
            if (!(reader.IsDBNull(indexDigestCode)))
            {
                reportEventOrder.DigestCode = reader.GetString(indexDigestCode);
            }
            int indexElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!(reader.IsDBNull(indexElementSymbol)))
            {
                reportEventOrder.ElementSymbol = reader.GetString(indexElementSymbol);
            }
            // Flags is copied as a plain 32-bit integer, and no bits are tested here.
            int indexFlags = reader.GetOrdinal("Flags");
            if (!(reader.IsDBNull(indexFlags)))
            {
                reportEventOrder.Flags = reader.GetInt32(indexFlags);
            }
            int indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(indexCreatedBy)))
            {
                reportEventOrder.CreatedBy = reader.GetString(indexCreatedBy);
            }
            int indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(indexCreatedOn)))
            {
                reportEventOrder.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }
            int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!(reader.IsDBNull(indexLastUpdatedBy)))
            {
                reportEventOrder.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }
            int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(indexLastUpdatedOn)))
            {
                reportEventOrder.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }
            // An all-null row still yields a non-null object whose properties keep their initial
            // values.
            return reportEventOrder;
        }
    }
}
