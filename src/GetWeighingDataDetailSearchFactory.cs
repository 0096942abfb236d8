/*
 * Builds one WeighingDataDetail from the reader's current row of a detail search result. Each
 * column is found by name with GetOrdinal. Its value is copied with a typed getter unless it is
 * DBNull, in which case the property keeps its initial value. A missing column, or a stored type
 * that does not fit the getter, makes the read throw, so the search procedure's columns and these
 * reads must stay in step.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using System.Data.Common;

    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetWeighingDataDetailSearchFactory : IDomainObjectFactory<WeighingDataDetail>
    {
        /// <summary>
        /// Ordinals are resolved by name on each call, so the column order in the result set does
        /// not matter.
        /// </summary>
        public WeighingDataDetail Construct(IDataReader reader)
        {
            WeighingDataDetail weighingDataDetail = new WeighingDataDetail();

            // RCount is read from every row like any other column, so each detail object carries
            // its own copy of it.
            int _RCountIndex = reader.GetOrdinal("RCount");

            if (!reader.IsDBNull(_RCountIndex))
            {
                weighingDataDetail.RCount = reader.GetInt32(_RCountIndex);
            }
			
			int _CapturedDateTimeIndex = reader.GetOrdinal("CapturedDateTime");

            if (!reader.IsDBNull(_CapturedDateTimeIndex))
            {
                weighingDataDetail.CapturedDateTime = reader.GetDateTime(_CapturedDateTimeIndex);
            }
            int _CreatedByIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(_CreatedByIndex))
            {
                weighingDataDetail.CreatedBy = reader.GetString(_CreatedByIndex);
            }

            int _CreatedOnIndex = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(_CreatedOnIndex))
            {
                weighingDataDetail.CreatedOn = reader.GetDateTime(_CreatedOnIndex);
            }

            int _ElementSymbolIndex = reader.GetOrdinal("ElementSymbol");

            if (!reader.IsDBNull(_ElementSymbolIndex))
            {
                weighingDataDetail.ElementSymbol = reader.GetString(_ElementSymbolIndex);
            }

            int _EntryIndex = reader.GetOrdinal("Entry");

            if (!reader.IsDBNull(_EntryIndex))
            {
                weighingDataDetail.Entry = reader.GetDecimal(_EntryIndex);
            }
            int _FormattedEntryIndex = reader.GetOrdinal("FormattedEntry");

            if (!reader.IsDBNull(_FormattedEntryIndex))
            {
                weighingDataDetail.FormattedEntry = reader.GetString(_FormattedEntryIndex);
            }

            int _LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(_LastUpdatedByIndex))
            {
                weighingDataDetail.LastUpdatedBy = reader.GetString(_LastUpdatedByIndex);
            }

            int _LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(_LastUpdatedOnIndex))
            {
                weighingDataDetail.LastUpdatedOn = reader.GetDateTime(_LastUpdatedOnIndex);
            }

            // Manual and Success use GetBoolean, so those columns must come back as a
            // boolean-compatible type. A null leaves the property unassigned rather than reading
            // false.
            int _ManualIndex = reader.GetOrdinal("Manual");

            if (!reader.IsDBNull(_ManualIndex))
            {
                weighingDataDetail.Manual = reader.GetBoolean(_ManualIndex);
            }

            int _ResultIDIndex = reader.GetOrdinal("ResultID");

            if (!reader.IsDBNull(_ResultIDIndex))
            {
                weighingDataDetail.ResultID = reader.GetInt64(_ResultIDIndex);
            }

            int _SampleIDIndex = reader.GetOrdinal("SampleID");

            if (!reader.IsDBNull(_SampleIDIndex))
            {
                weighingDataDetail.SampleID = reader.GetInt64(_SampleIDIndex);
            }

            int _SuccessIndex = reader.GetOrdinal("Success");

            if (!reader.IsDBNull(_SuccessIndex))
            {
                weighingDataDetail.Success = reader.GetBoolean(_SuccessIndex);
            }

            // Target and Entry are both read as decimal, so the precision stored in the database
            // is kept.
            int _TargetIndex = reader.GetOrdinal("Target");

            if (!reader.IsDBNull(_TargetIndex))
            {
                weighingDataDetail.Target = reader.GetDecimal(_TargetIndex);
            }

            int _UnitIndex = reader.GetOrdinal("Unit");

            if (!reader.IsDBNull(_UnitIndex))
            {
                weighingDataDetail.Unit = reader.GetString(_UnitIndex);
            }

            // Both WeighingDataDetailID and WeighingDataID are read as 64-bit integers.
            int _WeighingDataDetailIDIndex = reader.GetOrdinal("WeighingDataDetailID");

            if (!reader.IsDBNull(_WeighingDataDetailIDIndex))
            {
                weighingDataDetail.WeighingDataDetailID = reader.GetInt64(_WeighingDataDetailIDIndex);
            }

            int _WeighingDataIDIndex = reader.GetOrdinal("WeighingDataID");

            if (!reader.IsDBNull(_WeighingDataIDIndex))
            {
                weighingDataDetail.WeighingDataID = reader.GetInt64(_WeighingDataIDIndex);
            }
			
			// ClientSampleNo is read as a string; a null leaves it unset like the other columns.
			int _ClientSampleNoIndex = reader.GetOrdinal("ClientSampleNo");

            if (!reader.IsDBNull(_ClientSampleNoIndex))
            {
                weighingDataDetail.ClientSampleNo = reader.GetString(_ClientSampleNoIndex);
            }

            // The object is returned even if every column was DBNull; no value is required to be
            // present.
            return weighingDataDetail;
        }
    }
}
