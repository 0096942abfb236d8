/*
 * Turns one row of a data reader into a new AssetClientContactToReport by reading each of twelve
 * columns by name and skipping any that hold NULL. The repository's get-all query hands this
 * factory to Find, so each returned row becomes one entity. Construct reads only the current row
 * and never advances the reader.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromAssetClientContactToReportFactory
        : IDomainObjectFactory<AssetClientContactToReport>
    {
        public AssetClientContactToReport Construct(IDataReader reader)
        {
            AssetClientContactToReport assetClientContactToReport = new AssetClientContactToReport();

            // Columns are located by name with GetOrdinal, so their order in the result set does
            // not matter, but each named column must be present.
            int assetClientContactToReportIDOrdinal = reader.GetOrdinal("AssetClientContactToReportID");
            // A NULL column leaves the property at the value the new entity started with, instead
            // of calling a typed getter on a NULL value.
            if (!reader.IsDBNull(assetClientContactToReportIDOrdinal))
            {
                assetClientContactToReport.AssetClientContactToReportID = reader.GetInt32(assetClientContactToReportIDOrdinal);
            }
            
            int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToOrdinal))
            {
                assetClientContactToReport.BelongsTo = reader.GetString(belongsToOrdinal);
            }
            
            int recordIDOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDOrdinal))
            {
                assetClientContactToReport.RecordID = reader.GetString(recordIDOrdinal);
            }
            
            int clientContactIDOrdinal = reader.GetOrdinal("ClientContactID");
            if (!reader.IsDBNull(clientContactIDOrdinal))
            {
                assetClientContactToReport.ClientContactID = reader.GetInt32(clientContactIDOrdinal);
            }
            
            int reportIDOrdinal = reader.GetOrdinal("ReportID");
            if (!reader.IsDBNull(reportIDOrdinal))
            {
                assetClientContactToReport.ReportID = reader.GetInt32(reportIDOrdinal);
            }
            
            int sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(sequenceNoOrdinal))
            {
                // The getter must match the stored type of the column. SequenceNo is read as a
                // 16-bit integer, and CreatedOn and LastUpdatedOn are read as DateTime and cast to
                // DateTime?.
                assetClientContactToReport.SequenceNo = reader.GetInt16(sequenceNoOrdinal);
            }
            
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                assetClientContactToReport.Active = reader.GetBoolean(activeOrdinal);
            }
            
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                assetClientContactToReport.Flags = reader.GetInt32(flagsOrdinal);
            }
            
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                assetClientContactToReport.CreatedBy = reader.GetString(createdByOrdinal);
            }
            
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                assetClientContactToReport.CreatedOn = (DateTime?)reader.GetDateTime(createdOnOrdinal);
            }
            
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                assetClientContactToReport.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                assetClientContactToReport.LastUpdatedOn = (DateTime?)reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            

            // An entity is returned even when every column was NULL, so the caller gets exactly
            // one instance for each row.
            return assetClientContactToReport;
        }
    }
}
