/*
 * Builds a HistoricalDataStatistic from each row returned when a single statistic is fetched by
 * its ID. It reads the same sixteen columns, with the same types, as
 * GetAllFromHistoricalDataStatisticFactory. Each column is found by name and copied only when it
 * is not database null, so null columns leave the property at the value a new
 * HistoricalDataStatistic has.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;

    internal sealed class GetHistoricalDataStatisticByHistoricalDataStatisticIDFactory : IDomainObjectFactory<HistoricalDataStatistic>
    {
        public HistoricalDataStatistic Construct(IDataReader reader)
        {
            HistoricalDataStatistic historicalDataStatistic = new HistoricalDataStatistic();
            // Each lookup is by column name. A column absent from the procedure's result set makes
            // GetOrdinal throw, and the remaining fields are never read.
            int ordinal = reader.GetOrdinal("HistoricalDataStatisticID");;
            if (!reader.IsDBNull(ordinal))
            {
                // The three ID columns are read as 64-bit integers. This matches the Int64
                // parameter that the matching selection factory sends for the lookup key.
                historicalDataStatistic.HistoricalDataStatisticID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("HistoricalDataID");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.HistoricalDataID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("ResultID");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.ResultID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobName");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.JobName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleName");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.SampleName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ResultEntry");;
            if (!reader.IsDBNull(ordinal))
            {
                // ResultEntry is wrapped in a nullable decimal, so a DBNull column leaves it at
                // its initial value rather than zero.
                historicalDataStatistic.ResultEntry = new decimal?(reader.GetDecimal(ordinal));
            }
            ordinal = reader.GetOrdinal("ResultOrignalUnitID");;
            if (!reader.IsDBNull(ordinal))
            {
                // The unit IDs are 32-bit, unlike the IDs above. With SqlClient a getter whose
                // type does not match the column's type throws instead of converting.
                historicalDataStatistic.ResultOrignalUnitID = new int?(reader.GetInt32(ordinal));
            }
            ordinal = reader.GetOrdinal("ResultFormatedEntry");;
            if (!reader.IsDBNull(ordinal))
            {
                // The formatted entries and ConvertedEntry are plain strings, kept separate from
                // the numeric ResultEntry.
                historicalDataStatistic.ResultFormatedEntry = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ResultReportedUnitID");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.ResultReportedUnitID = new int?(reader.GetInt32(ordinal));
            }
            ordinal = reader.GetOrdinal("ResultRepFormatedEntry");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.ResultRepFormatedEntry = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ConvertedEntry");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.ConvertedEntry = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.Flags = new int?(reader.GetInt32(ordinal));
            }
            ordinal = reader.GetOrdinal("CreatedOn");;
            if (!reader.IsDBNull(ordinal))
            {
                // Audit dates are copied as the reader returns them, without any time-zone
                // handling.
                historicalDataStatistic.CreatedOn = new DateTime?(reader.GetDateTime(ordinal));
            }
            ordinal = reader.GetOrdinal("CreatedBy");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.LastUpdatedOn = new DateTime?(reader.GetDateTime(ordinal));
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");;
            if (!reader.IsDBNull(ordinal))
            {
                historicalDataStatistic.LastUpdatedBy = reader.GetString(ordinal);
            }
            // The entity is returned even if every column was null.
            return historicalDataStatistic;
        }
    }
}
