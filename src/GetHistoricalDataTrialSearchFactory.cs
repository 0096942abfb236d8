/*
 * Turns the current row of a search result into a HistoricalDataTrial. It reads the same columns
 * as the other two row factories, plus an RCount column that it reads first. Each column is
 * located by name and skipped when DB null; otherwise it is read with a typed getter into the
 * matching property. The finished object is returned and nothing is kept between calls.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetHistoricalDataTrialSearchFactory : IDomainObjectFactory<HistoricalDataTrial>
    {
        /// <summary>
        /// The reader must already be on a row. Construct reads only that row and never calls Read,
        /// so the caller steps through the results and calls this once per row.
        /// </summary>
        public HistoricalDataTrial Construct(IDataReader reader)
        {
            HistoricalDataTrial historicalDataTrial = new HistoricalDataTrial();
            // RCount is what sets this factory apart. It must be present in every row it reads, or
            // GetOrdinal throws IndexOutOfRangeException. So this factory cannot read results that
            // lack RCount, while the other two row factories simply ignore it when present.
            int RCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(RCountOrdinal))
            {
                // RCount is read with GetInt32, so its column must be a 32-bit integer.
                historicalDataTrial.RCount = reader.GetInt32(RCountOrdinal);
            }
            // From here on, the columns, getters and null handling match the other two row
            // factories exactly. A schema change to the shared columns has to be made in all
            // three.
            int HistoricalDataTrialIDOrdinal = reader.GetOrdinal("HistoricalDataTrialID");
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
                // GetInt16 here matches the 16-bit NoOfTrial, so the column must be a 16-bit
                // integer for the read to succeed.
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
                // STDDev and Mean, like the result and outlier bounds, are read with GetDecimal
                // and so must be decimal-typed columns.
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
                // A DB null CreatedBy leaves the property unassigned rather than setting any
                // placeholder text.
                historicalDataTrial.CreatedBy = reader.GetString(CreatedByOrdinal);
            }
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnOrdinal))
            {
                historicalDataTrial.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
            }
            // Each call creates a new entity, so objects returned for different rows share no
            // state.
            return historicalDataTrial;
        }
    }
}
