/*
 * Builds one WeighingDataAndDetail from the row the reader is currently positioned on, so the
 * caller must have advanced the reader before each call. Each column is located by name with
 * GetOrdinal and copied with the typed getter that fits the property. A DBNull value skips the
 * assignment and leaves the property as the new object started. A column missing from the result
 * set makes GetOrdinal throw, and a column whose stored type does not fit the getter, such as an
 * int column read by GetInt64, makes the getter throw. The procedure's result shape and these
 * reads must therefore change together.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;

    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetWeighingDataAndDetailFactory : IDomainObjectFactory<WeighingDataAndDetail>
    {
        /// <summary>
        /// Ordinals are looked up by name on every call rather than cached, so the column order in
        /// the result set does not matter, at the cost of one name lookup per column per row.
        /// </summary>
        public WeighingDataAndDetail Construct(IDataReader reader)
        {
            WeighingDataAndDetail weighingDataAndDetail = new WeighingDataAndDetail();

            // WeighingDataID, JobID, SampleID and ResultID are read as 64-bit integers, while
            // LocationID, InstrumentID and the counts below use 32-bit reads.
            int _WeighingDataIDIndex = reader.GetOrdinal("WeighingDataID");

            if (!reader.IsDBNull(_WeighingDataIDIndex))
            {
                weighingDataAndDetail.WeighingDataID = reader.GetInt64(_WeighingDataIDIndex);
            }

            int _LocationIDIndex = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(_LocationIDIndex))
            {
                weighingDataAndDetail.LocationID = reader.GetInt32(_LocationIDIndex);
            }

            int _UserNameIndex = reader.GetOrdinal("UserName");

            if (!reader.IsDBNull(_UserNameIndex))
            {
                weighingDataAndDetail.UserName = reader.GetString(_UserNameIndex);
            }

            // StartDate and EndDate are copied independently, so a row may yield one without the
            // other. Duration is read from its own column and is not computed from them.
            int _StartDateIndex = reader.GetOrdinal("StartDate");

            if (!reader.IsDBNull(_StartDateIndex))
            {
                weighingDataAndDetail.StartDate = reader.GetDateTime(_StartDateIndex);
            }

            int _EndDateIndex = reader.GetOrdinal("EndDate");

            if (!reader.IsDBNull(_EndDateIndex))
            {
                weighingDataAndDetail.EndDate = reader.GetDateTime(_EndDateIndex);
            }

            int _DurationIndex = reader.GetOrdinal("Duration");

            if (!reader.IsDBNull(_DurationIndex))
            {
                weighingDataAndDetail.Duration = reader.GetInt32(_DurationIndex);
            }

            int _WorkStationNameIndex = reader.GetOrdinal("WorkStationName");

            if (!reader.IsDBNull(_WorkStationNameIndex))
            {
                weighingDataAndDetail.WorkStationName = reader.GetString(_WorkStationNameIndex);
            }

            int _PageNoIndex = reader.GetOrdinal("PageNo");

            if (!reader.IsDBNull(_PageNoIndex))
            {
                weighingDataAndDetail.PageNo = reader.GetInt32(_PageNoIndex);
            }

            int _NoOfElementsIndex = reader.GetOrdinal("NoOfElements");

            if (!reader.IsDBNull(_NoOfElementsIndex))
            {
                weighingDataAndDetail.NoOfElements = reader.GetInt32(_NoOfElementsIndex);
            }

            int _NoOfSamplesIndex = reader.GetOrdinal("NoOfSamples");

            if (!reader.IsDBNull(_NoOfSamplesIndex))
            {
                weighingDataAndDetail.NoOfSamples = reader.GetInt32(_NoOfSamplesIndex);
            }

            int _LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(_LastUpdatedByIndex))
            {
                weighingDataAndDetail.LastUpdatedBy = reader.GetString(_LastUpdatedByIndex);
            }

            int _LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(_LastUpdatedOnIndex))
            {
                weighingDataAndDetail.LastUpdatedOn = reader.GetDateTime(_LastUpdatedOnIndex);
            }

            int _CreatedByIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(_CreatedByIndex))
            {
                weighingDataAndDetail.CreatedBy = reader.GetString(_CreatedByIndex);
            }

            int _CreatedOnIndex = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(_CreatedOnIndex))
            {
                weighingDataAndDetail.CreatedOn = reader.GetDateTime(_CreatedOnIndex);
            }

            int _FlagsIndex = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(_FlagsIndex))
            {
                weighingDataAndDetail.Flags = reader.GetInt32(_FlagsIndex);
            }

            int _InstrumentIDIndex = reader.GetOrdinal("InstrumentID");

            if (!reader.IsDBNull(_InstrumentIDIndex))
            {
                weighingDataAndDetail.InstrumentID = reader.GetInt32(_InstrumentIDIndex);
            }

            int _JobIDIndex = reader.GetOrdinal("JobID");

            if (!reader.IsDBNull(_JobIDIndex))
            {
                weighingDataAndDetail.JobID = reader.GetInt64(_JobIDIndex);
            }

            int _SampleIDIndex = reader.GetOrdinal("SampleID");

            if (!reader.IsDBNull(_SampleIDIndex))
            {
                weighingDataAndDetail.SampleID = reader.GetInt64(_SampleIDIndex);
            }

            int _ResultIDIndex = reader.GetOrdinal("ResultID");

            if (!reader.IsDBNull(_ResultIDIndex))
            {
                weighingDataAndDetail.ResultID = reader.GetInt64(_ResultIDIndex);
            }

            int _ElementSymbolIndex = reader.GetOrdinal("ElementSymbol");

            if (!reader.IsDBNull(_ElementSymbolIndex))
            {
                weighingDataAndDetail.ElementSymbol = reader.GetString(_ElementSymbolIndex);
            }

            // Entry is read as decimal, keeping the stored precision; FormattedEntry is read
            // separately as a string.
            int _EntryIndex = reader.GetOrdinal("Entry");

            if (!reader.IsDBNull(_EntryIndex))
            {
                weighingDataAndDetail.Entry = reader.GetDecimal(_EntryIndex);
            }

            int _FormattedEntryIndex = reader.GetOrdinal("FormattedEntry");

            if (!reader.IsDBNull(_FormattedEntryIndex))
            {
                // The column FormattedEntry feeds the property spelled FormatedEntry; renaming
                // either side must keep this pairing.
                weighingDataAndDetail.FormatedEntry = reader.GetString(_FormattedEntryIndex);
            }

            // This local holds the column ordinal even though its name lacks the Index suffix used
            // elsewhere.
            int _ClientSampleNo = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(_ClientSampleNo))
            {
                weighingDataAndDetail.ClientSampleNo = reader.GetString(_ClientSampleNo);
            }

            // Columns that were DBNull stay unset on the returned object; none of the reads here
            // supply substitute values.
            return weighingDataAndDetail;
        }
    }
}
