/*
 * Builds one WeighingData object from the reader's current row of a weighing-data search. Columns
 * are resolved by name with GetOrdinal, so their order in the result set does not matter. Each
 * value is copied only when it is not DBNull; otherwise the property stays as the new object
 * initialised it. A missing column makes GetOrdinal throw, and a column whose stored type differs
 * from the getter used makes the getter throw.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;

    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetWeighingDataSearchFactory : IDomainObjectFactory<WeighingData>
    {
        public WeighingData Construct(IDataReader reader)
        {
            WeighingData weighingData = new WeighingData();

            // RCount is read on every row, so each returned object holds its own copy.
            int _RCountIndex = reader.GetOrdinal("RCount");

            if (!reader.IsDBNull(_RCountIndex))
            {
                weighingData.RCount = reader.GetInt32(_RCountIndex);
            }

            int _CreatedByIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(_CreatedByIndex))
            {
                weighingData.CreatedBy = reader.GetString(_CreatedByIndex);
            }

            int _CreatedOnIndex = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(_CreatedOnIndex))
            {
                weighingData.CreatedOn = reader.GetDateTime(_CreatedOnIndex);
            }

            // Duration is copied from its own column as a 32-bit integer; it is not derived from
            // StartDate and EndDate here.
            int _DurationIndex = reader.GetOrdinal("Duration");

            if (!reader.IsDBNull(_DurationIndex))
            {
                weighingData.Duration = reader.GetInt32(_DurationIndex);
            }

            int _EndDateIndex = reader.GetOrdinal("EndDate");

            if (!reader.IsDBNull(_EndDateIndex))
            {
                weighingData.EndDate = reader.GetDateTime(_EndDateIndex);
            }

            // Flags is copied as a raw 32-bit integer; no bits are interpreted here.
            int _FlagsIndex = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(_FlagsIndex))
            {
                weighingData.Flags = reader.GetInt32(_FlagsIndex);
            }

            int _InstrumentIDIndex = reader.GetOrdinal("InstrumentID");

            if (!reader.IsDBNull(_InstrumentIDIndex))
            {
                weighingData.InstrumentID = reader.GetInt32(_InstrumentIDIndex);
            }

            // JobID and WeighingDataID are 64-bit reads, while LocationID and InstrumentID are
            // 32-bit. Changing a column's width in the procedure requires changing the getter.
            int _JobIDIndex = reader.GetOrdinal("JobID");

            if (!reader.IsDBNull(_JobIDIndex))
            {
                weighingData.JobID = reader.GetInt64(_JobIDIndex);
            }

            int _LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(_LastUpdatedByIndex))
            {
                weighingData.LastUpdatedBy = reader.GetString(_LastUpdatedByIndex);
            }

            int _LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(_LastUpdatedOnIndex))
            {
                weighingData.LastUpdatedOn = reader.GetDateTime(_LastUpdatedOnIndex);
            }

            int _LocationIDIndex = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(_LocationIDIndex))
            {
                weighingData.LocationID = reader.GetInt32(_LocationIDIndex);
            }

            // NoOfElements, NoOfSamples and PageNo are copied as stored; none is checked against
            // the others.
            int _NoOfElementsIndex = reader.GetOrdinal("NoOfElements");

            if (!reader.IsDBNull(_NoOfElementsIndex))
            {
                weighingData.NoOfElements = reader.GetInt32(_NoOfElementsIndex);
            }

            int _NoOfSamplesIndex = reader.GetOrdinal("NoOfSamples");

            if (!reader.IsDBNull(_NoOfSamplesIndex))
            {
                weighingData.NoOfSamples = reader.GetInt32(_NoOfSamplesIndex);
            }

            int _PageNoIndex = reader.GetOrdinal("PageNo");

            if (!reader.IsDBNull(_PageNoIndex))
            {
                weighingData.PageNo = reader.GetInt32(_PageNoIndex);
            }

            int _StartDateIndex = reader.GetOrdinal("StartDate");

            if (!reader.IsDBNull(_StartDateIndex))
            {
                weighingData.StartDate = reader.GetDateTime(_StartDateIndex);
            }

            int _UserNameIndex = reader.GetOrdinal("UserName");

            if (!reader.IsDBNull(_UserNameIndex))
            {
                weighingData.UserName = reader.GetString(_UserNameIndex);
            }

            int _WeighingDataIDIndex = reader.GetOrdinal("WeighingDataID");

            if (!reader.IsDBNull(_WeighingDataIDIndex))
            {
                weighingData.WeighingDataID = reader.GetInt64(_WeighingDataIDIndex);
            }

            int _WorkStationNameIndex = reader.GetOrdinal("WorkStationName");

            if (!reader.IsDBNull(_WorkStationNameIndex))
            {
                weighingData.WorkStationName = reader.GetString(_WorkStationNameIndex);
            }

            // Unlike the detail factories, no ClientSampleNo or element columns are read. The
            // result set needs at least the columns read above, and extra columns are ignored.
            return weighingData;
        }
    }
}
