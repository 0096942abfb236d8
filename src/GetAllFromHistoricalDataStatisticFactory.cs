/*
 * Turns the current row of a data reader into a HistoricalDataStatistic. Each column is looked up
 * by name and checked for database null. When a value is present, it is read with a typed getter
 * into the matching property. A null column is skipped, so that property keeps the value a new
 * HistoricalDataStatistic starts with. The reader must already be on a row, and the caller calls
 * Construct once for each row it advances to.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;

    internal class GetAllFromHistoricalDataStatisticFactory : IDomainObjectFactory<HistoricalDataStatistic>
    {
        public HistoricalDataStatistic Construct(IDataReader reader)
        {
            HistoricalDataStatistic historicalDataStatistic = new HistoricalDataStatistic();
            // GetOrdinal finds the column by name, so column order in the result set does not
            // matter. If a column is missing from the result set, the call throws and no later
            // fields are read.
            int ordinal = reader.GetOrdinal("HistoricalDataStatisticID");
            if (!reader.IsDBNull(ordinal))
            {
                // With SqlClient the typed getters do no conversion. GetInt64 needs a 64-bit
                // integer column and fails on a narrower one instead of widening it.
                historicalDataStatistic.HistoricalDataStatisticID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("HistoricalDataID");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.HistoricalDataID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.ResultID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.JobName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleName");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.SampleName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ResultEntry");
            if (!reader.IsDBNull(ordinal))
            {
                // Nullable properties get the read value wrapped. If ResultEntry is DBNull, this
                // branch is skipped and the property keeps its initial value, so "no value" stays
                // distinct from zero.
                historicalDataStatistic.ResultEntry = new decimal?(reader.GetDecimal(ordinal));
            }
            ordinal = reader.GetOrdinal("ResultOrignalUnitID");
            if (!reader.IsDBNull(ordinal))
            {
                // The unit IDs and Flags are read as 32-bit integers, unlike the 64-bit ID columns
                // above. Changing a column's type means changing its getter as well.
                historicalDataStatistic.ResultOrignalUnitID = new int?(reader.GetInt32(ordinal));
            }
            ordinal = reader.GetOrdinal("ResultFormatedEntry");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.ResultFormatedEntry = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ResultReportedUnitID");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.ResultReportedUnitID = new int?(reader.GetInt32(ordinal));
            }
            ordinal = reader.GetOrdinal("ResultRepFormatedEntry");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.ResultRepFormatedEntry = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ConvertedEntry");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.ConvertedEntry = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.Flags = new int?(reader.GetInt32(ordinal));
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // Dates are copied as the reader returns them, with no time-zone conversion here.
                historicalDataStatistic.CreatedOn = new DateTime?(reader.GetDateTime(ordinal));
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.LastUpdatedOn = new DateTime?(reader.GetDateTime(ordinal));
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.LastUpdatedBy = reader.GetString(ordinal);
            }
            // An entity is returned even when every column was null, so such a row gives an object
            // holding only initial values, not a null reference.
            return historicalDataStatistic;
        }
    }
}
