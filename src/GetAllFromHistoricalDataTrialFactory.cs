/*
 * Turns the current row of a data reader into a new HistoricalDataTrial entity, one column at a
 * time. Construct finds each column by name and skips it when it is DB null. Otherwise it copies
 * the value into the matching property with a typed getter, then returns the filled object.
 * Nothing is stored between calls, so one instance can build entities for any number of rows.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromHistoricalDataTrialFactory : IDomainObjectFactory<HistoricalDataTrial>
    {
        /// <summary>
        /// The reader must already be on a row, after Read returned true. This method never moves
        /// the reader, so the caller drives the iteration and calls Construct once for each row.
        /// </summary>
        public HistoricalDataTrial Construct(IDataReader reader)
        {
            HistoricalDataTrial historicalDataTrial = new HistoricalDataTrial();
            // Ordinals are looked up by name on every call, so column order in the result set does
            // not matter. Each named column must still be present: GetOrdinal throws
            // IndexOutOfRangeException for a missing name, even when its value would have been
            // null.
            int HistoricalDataTrialIDOrdinal = reader.GetOrdinal("HistoricalDataTrialID");
            // Every column follows the same pattern. A DB null skips the assignment and leaves the
            // property as the new HistoricalDataTrial set it. A present value is read with a typed
            // getter, whose type must match the column's type or the provider throws.
            if (!reader.IsDBNull(HistoricalDataTrialIDOrdinal))
            {
                historicalDataTrial.HistoricalDataTrialID = reader.GetInt64(HistoricalDataTrialIDOrdinal);
            }
            int HistoricalDataIDOrdinal = reader.GetOrdinal("HistoricalDataID");
            if (!reader.IsDBNull(HistoricalDataIDOrdinal))
            {
                historicalDataTrial.HistoricalDataID = reader.GetInt64(HistoricalDataIDOrdinal);
            }
            int JobTypeIDOrdinal = reader.GetOrdinal("JobTypeID");
            if (!reader.IsDBNull(JobTypeIDOrdinal))
            {
                historicalDataTrial.JobTypeID = reader.GetInt32(JobTypeIDOrdinal);
            }
            int NoOfTrialOrdinal = reader.GetOrdinal("NoOfTrial");
            if (!reader.IsDBNull(NoOfTrialOrdinal))
            {
                // NoOfTrial is read with GetInt16, unlike the 32- and 64-bit reads around it, so
                // its column must be a 16-bit integer for this read to succeed.
                historicalDataTrial.NoOfTrial = reader.GetInt16(NoOfTrialOrdinal);
            }
            int FirstResultDateOrdinal = reader.GetOrdinal("FirstResultDate");
            if (!reader.IsDBNull(FirstResultDateOrdinal))
            {
                historicalDataTrial.FirstResultDate = reader.GetDateTime(FirstResultDateOrdinal);
            }
            int LastResultDateOrdinal = reader.GetOrdinal("LastResultDate");
            if (!reader.IsDBNull(LastResultDateOrdinal))
            {
                historicalDataTrial.LastResultDate = reader.GetDateTime(LastResultDateOrdinal);
            }
            int TotalResultOrdinal = reader.GetOrdinal("TotalResult");
            if (!reader.IsDBNull(TotalResultOrdinal))
            {
                historicalDataTrial.TotalResult = reader.GetInt32(TotalResultOrdinal);
            }
            int MinResultOrdinal = reader.GetOrdinal("MinResult");
            if (!reader.IsDBNull(MinResultOrdinal))
            {
                // MinResult, MaxResult, the outlier bounds, STDDev and Mean are all read with
                // GetDecimal, so those columns must be decimal-typed.
                historicalDataTrial.MinResult = reader.GetDecimal(MinResultOrdinal);
            }
            int MaxResultOrdinal = reader.GetOrdinal("MaxResult");
            if (!reader.IsDBNull(MaxResultOrdinal))
            {
                historicalDataTrial.MaxResult = reader.GetDecimal(MaxResultOrdinal);
            }
            int MinOutlierOrdinal = reader.GetOrdinal("MinOutlier");
            if (!reader.IsDBNull(MinOutlierOrdinal))
            {
                historicalDataTrial.MinOutlier = reader.GetDecimal(MinOutlierOrdinal);
            }
            int MaxOutlierOrdinal = reader.GetOrdinal("MaxOutlier");
            if (!reader.IsDBNull(MaxOutlierOrdinal))
            {
                historicalDataTrial.MaxOutlier = reader.GetDecimal(MaxOutlierOrdinal);
            }
            int TotalOutlierOrdinal = reader.GetOrdinal("TotalOutlier");
            if (!reader.IsDBNull(TotalOutlierOrdinal))
            {
                historicalDataTrial.TotalOutlier = reader.GetInt32(TotalOutlierOrdinal);
            }
            int STDDevOrdinal = reader.GetOrdinal("STDDev");
            if (!reader.IsDBNull(STDDevOrdinal))
            {
                historicalDataTrial.STDDev = reader.GetDecimal(STDDevOrdinal);
            }
            int MeanOrdinal = reader.GetOrdinal("Mean");
            if (!reader.IsDBNull(MeanOrdinal))
            {
                historicalDataTrial.Mean = reader.GetDecimal(MeanOrdinal);
            }
            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
            {
                historicalDataTrial.Flags = reader.GetInt32(FlagsOrdinal);
            }
            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByOrdinal))
            {
                // CreatedBy is the only string read here; when its column is DB null the property
                // is simply not assigned.
                historicalDataTrial.CreatedBy = reader.GetString(CreatedByOrdinal);
            }
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnOrdinal))
            {
                historicalDataTrial.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
            }
            // Columns in the row beyond the ones named above are ignored.
            return historicalDataTrial;
        }
    }
}
