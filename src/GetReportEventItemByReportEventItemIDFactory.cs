/*
 * Builds one ReportEventItem from the row a data reader is currently on, looking up ten columns by
 * name and copying only those that are not NULL. Because lookup is by name, the column order of
 * the result set is free, but each of the ten names must appear in it. Construct does not call
 * Read, so the caller decides which row is mapped and whether any row exists.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class GetReportEventItemByReportEventItemIDFactory provides the mapping from the database into
    /// ReportEventItem object (Construct).
    /// Generator Version: 2.0
    /// </summary>
    internal sealed class GetReportEventItemByReportEventItemIDFactory : IDomainObjectFactory<ReportEventItem>
    {
        /// <summary>
        /// Constructs the domain object (TEntity).
        /// </summary>
        /// <param name="reader">Data reader from the database.</param>
        /// <returns>The ReportEventItem object.</returns>
        public ReportEventItem Construct(IDataReader reader)
        {
        	// A fresh entity per call; any property whose column is NULL is left at the default
        	// set by the ReportEventItem constructor.
        	ReportEventItem reportEventItem = new ReportEventItem();

            int reportEventItemIDColumnIndex = reader.GetOrdinal("ReportEventItemID");
            // The typed getters throw when the value is NULL, so each read is wrapped in an
            // IsDBNull test on the same column index.
            if (!reader.IsDBNull(reportEventItemIDColumnIndex))
            {
                reportEventItem.ReportEventItemID = reader.GetInt32(reportEventItemIDColumnIndex);
            }
            int reportEventIDColumnIndex = reader.GetOrdinal("ReportEventID");
            if (!reader.IsDBNull(reportEventIDColumnIndex))
            {
                reportEventItem.ReportEventID = reader.GetInt32(reportEventIDColumnIndex);
            }
            int reportBatchEventIDColumnIndex = reader.GetOrdinal("ReportBatchEventID");
            if (!reader.IsDBNull(reportBatchEventIDColumnIndex))
            {
                reportEventItem.ReportBatchEventID = reader.GetInt32(reportBatchEventIDColumnIndex);
            }
            int belongsToColumnIndex = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToColumnIndex))
            {
                reportEventItem.BelongsTo = reader.GetString(belongsToColumnIndex);
            }
            int recordIDColumnIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDColumnIndex))
            {
                // Unlike the 32-bit IDs, RecordID is read with GetInt64 and needs a 64-bit integer
                // column value.
                reportEventItem.RecordID = reader.GetInt64(recordIDColumnIndex);
            }
            int flagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsColumnIndex))
            {
                reportEventItem.Flags = reader.GetInt32(flagsColumnIndex);
            }
            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumnIndex))
            {
                reportEventItem.CreatedBy = reader.GetString(createdByColumnIndex);
            }
            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumnIndex))
            {
                // A NULL CreatedOn skips the assignment entirely, so the property keeps its
                // default instead of receiving a value from the row.
                reportEventItem.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
            }
            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumnIndex))
            {
                reportEventItem.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
            }
            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
            {
                reportEventItem.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
            }
            // The entity comes back non-null even if every column was NULL, holding only default
            // values in that case.
            return reportEventItem;
        }
    }
}
