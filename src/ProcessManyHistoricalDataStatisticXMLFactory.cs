/*
 * Turns one row returned by the ProcessManyHistoricalDataStatisticXML procedure into a
 * HistoricalDataStatistic. The repository passes it to Find, together with the selection factory
 * that sends the XML text. Each column is located by name, skipped when it holds database NULL,
 * and copied with a getter of the property's type. It reads the same entity columns as the search
 * row factory, but reads ActionRequired as a string in place of RCount.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Private implementations ---------------------------------------------

    internal class ProcessManyHistoricalDataStatisticXMLFactory : IDomainObjectFactory<HistoricalDataStatistic>
    {
        /// <summary>
        /// A new object per row keeps rows independent. Every column named here must exist in the
        /// procedure's result, since lookup is by name and column order is free.
        /// </summary>
        public HistoricalDataStatistic Construct(IDataReader reader)
        {
            HistoricalDataStatistic obj = new HistoricalDataStatistic();
            
            // A NULL key in a row leaves the object's key as the constructor set it.
            int HistoricalDataStatisticIDIndex = reader.GetOrdinal("HistoricalDataStatisticID");
            if (!reader.IsDBNull(HistoricalDataStatisticIDIndex))
            {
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
                // ResultEntry arrives as decimal, while ResultFormatedEntry,
                // ResultRepFormatedEntry and ConvertedEntry read nearby are strings, so one row
                // carries the result in several representations.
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
                // CreatedOn and LastUpdatedOn use GetDateTime, so those columns must hold a date
                // type for the typed getter to read them.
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
            // ActionRequired is read only here, not by the search row factory, and is copied as
            // text. The insert and update commands never send it, so it exists only on objects
            // built from this result.
            int ActionRequiredIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ActionRequiredIndex))
            {
                obj.ActionRequired = reader.GetString(ActionRequiredIndex);
            }
            return obj;
        }
    }
}
