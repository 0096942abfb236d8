/*
 * Turns one row of the GetHistoricalDataStatisticSearch result set into a HistoricalDataStatistic.
 * Construct is handed a reader already on a row; it finds each column by name, skips columns
 * holding database NULL, and copies the rest with a getter of the property's type. Besides the
 * entity's own columns it reads RCount, which the row factory for the XML batch procedure does not
 * read; that one reads ActionRequired instead. GetHistoricalDataStatisticSearchSelectionFactory
 * builds the command whose rows arrive here.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Private implementations ---------------------------------------------

    internal class GetHistoricalDataStatisticSearchFactory : IDomainObjectFactory<HistoricalDataStatistic>
    {
        /// <summary>
        /// Creates a fresh object per call, so rows share no state. Lookup is by name, so column
        /// order does not matter, but every column named below must be in the procedure's result
        /// set even when its value is NULL.
        /// </summary>
        public HistoricalDataStatistic Construct(IDataReader reader)
        {
            HistoricalDataStatistic obj = new HistoricalDataStatistic();

            // RCount is neither sent by the insert or update commands nor read by the XML row
            // factory; it comes only from this search result and is read as an Int32.
            int RCountIndex = reader.GetOrdinal("RCount");
            // A NULL column leaves the property as the parameterless constructor set it, rather
            // than assigning anything.
            if (!reader.IsDBNull(RCountIndex))
            {
                obj.RCount = reader.GetInt32(RCountIndex);
            }

            int HistoricalDataStatisticIDIndex = reader.GetOrdinal("HistoricalDataStatisticID");
            if (!reader.IsDBNull(HistoricalDataStatisticIDIndex))
            {
                // Typed getters such as GetInt64 read the value as that type, so the column's SQL
                // type has to fit it, for example a 64-bit integer column for the key.
                obj.HistoricalDataStatisticID = reader.GetInt64(HistoricalDataStatisticIDIndex);
            }
            int HistoricalDataIDIndex = reader.GetOrdinal("HistoricalDataID");
            if (!reader.IsDBNull(HistoricalDataIDIndex))
            {
                obj.HistoricalDataID = reader.GetInt64(HistoricalDataIDIndex);
            }
            int ResultIDIndex = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ResultIDIndex))
            {
                obj.ResultID = reader.GetInt64(ResultIDIndex);
            }
            int JobNameIndex = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(JobNameIndex))
            {
                obj.JobName = reader.GetString(JobNameIndex);
            }
            int SampleNameIndex = reader.GetOrdinal("SampleName");
            if (!reader.IsDBNull(SampleNameIndex))
            {
                obj.SampleName = reader.GetString(SampleNameIndex);
            }
            int ResultEntryIndex = reader.GetOrdinal("ResultEntry");
            if (!reader.IsDBNull(ResultEntryIndex))
            {
                // ResultEntry is the only numeric form of the result; the formatted and converted
                // forms read below it arrive as strings.
                obj.ResultEntry = reader.GetDecimal(ResultEntryIndex);
            }
            int ResultOrignalUnitIDIndex = reader.GetOrdinal("ResultOrignalUnitID");
            if (!reader.IsDBNull(ResultOrignalUnitIDIndex))
            {
                obj.ResultOrignalUnitID = reader.GetInt32(ResultOrignalUnitIDIndex);
            }
            int ResultFormatedEntryIndex = reader.GetOrdinal("ResultFormatedEntry");
            if (!reader.IsDBNull(ResultFormatedEntryIndex))
            {
                obj.ResultFormatedEntry = reader.GetString(ResultFormatedEntryIndex);
            }
            int ResultReportedUnitIDIndex = reader.GetOrdinal("ResultReportedUnitID");
            if (!reader.IsDBNull(ResultReportedUnitIDIndex))
            {
                obj.ResultReportedUnitID = reader.GetInt32(ResultReportedUnitIDIndex);
            }
            int ResultRepFormatedEntryIndex = reader.GetOrdinal("ResultRepFormatedEntry");
            if (!reader.IsDBNull(ResultRepFormatedEntryIndex))
            {
                obj.ResultRepFormatedEntry = reader.GetString(ResultRepFormatedEntryIndex);
            }
            int ConvertedEntryIndex = reader.GetOrdinal("ConvertedEntry");
            if (!reader.IsDBNull(ConvertedEntryIndex))
            {
                obj.ConvertedEntry = reader.GetString(ConvertedEntryIndex);
            }
            int FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsIndex))
            {
                obj.Flags = reader.GetInt32(FlagsIndex);
            }
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
            {
                obj.CreatedOn = reader.GetDateTime(CreatedOnIndex);
            }
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex))
            {
                obj.CreatedBy = reader.GetString(CreatedByIndex);
            }
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
            {
                obj.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
            }
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex))
            {
                obj.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
            }
            return obj;
        }
    }
}
