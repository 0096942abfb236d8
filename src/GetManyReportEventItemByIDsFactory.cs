/*
 * Maps the current row of a data reader onto a new ReportEventItem, reading the same ten columns
 * by name and skipping any that hold NULL. Each column is located with GetOrdinal before it is
 * read, so a renamed or missing column in the result set makes Construct throw rather than skip
 * it. The reader is not advanced here; one call builds the object for the row the caller has
 * already moved to.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class GetManyReportEventItemByIDsFactory provides the mapping from the database into
    /// ReportEventItem object (Construct).
    /// Generator Version: 2.0
    /// </summary>
    internal class GetManyReportEventItemByIDsFactory : IDomainObjectFactory<ReportEventItem>
    {
        /// <summary>
        /// Constructs the domain object (TEntity).
        /// </summary>
        /// <param name="reader">Data reader from the database.</param>
        /// <returns>The ReportEventItem object.</returns>
        public ReportEventItem Construct(IDataReader reader)
        {
        	// Each call gets its own entity; columns that turn out to be NULL leave the matching
        	// property at its constructor default.
        	ReportEventItem reportEventItem = new ReportEventItem();

            int reportEventItemIDColumnIndex = reader.GetOrdinal("ReportEventItemID");
            // Without this check GetInt32 would throw on a NULL ID instead of leaving the property
            // unset.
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
                // RecordID alone is read with GetInt64, so its column must hold a 64-bit integer;
                // reading it with GetInt32 would not match.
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
                // CreatedOn is only set when the column has a value; a NULL date is not turned
                // into a fallback date here.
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
            // Returned whether or not any column had data, so a row of all NULLs still yields a
            // non-null entity with default values.
            return reportEventItem;
        }
    }
}
