/*
 * Maps one row of the all-calibrations result into a Calibration, looking up each column by name
 * and setting the matching property only when the column is not NULL. Besides the calibration
 * fields it reads RCount, so the procedure's result must include that column. The target and
 * achieved values and the tolerance come through GetDecimal.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromCalibrationFactory : IDomainObjectFactory<Calibration>
    {
        public Calibration Construct(IDataReader reader)
        {
            Calibration calibration = new Calibration();
            // RCount is read for each row like any other column; a missing column makes GetOrdinal
            // throw IndexOutOfRangeException, so every name listed here must appear in the result
            // set.
            int rCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountIndex))
            {
                calibration.RCount = reader.GetInt32(rCountIndex);
            }
            int calibrationIDIndex = reader.GetOrdinal("CalibrationID");
            if (!reader.IsDBNull(calibrationIDIndex))
            {
                calibration.CalibrationID = reader.GetInt32(calibrationIDIndex);
            }
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                calibration.LocationID = reader.GetInt32(locationIDIndex);
            }
            int instrumentIDIndex = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(instrumentIDIndex))
            {
                calibration.InstrumentID = reader.GetInt32(instrumentIDIndex);
            }
            int calibrationDateIndex = reader.GetOrdinal("CalibrationDate");
            if (!reader.IsDBNull(calibrationDateIndex))
            {
                calibration.CalibrationDate = reader.GetDateTime(calibrationDateIndex);
            }
            // The two target values and two achieved values are read as decimals, so the columns
            // must be of a decimal SQL type; a float column would make GetDecimal throw
            // InvalidCastException.
            int targetValue1Index = reader.GetOrdinal("TargetValue1");
            if (!reader.IsDBNull(targetValue1Index))
            {
                calibration.TargetValue1 = reader.GetDecimal(targetValue1Index);
            }
            int targetValue2Index = reader.GetOrdinal("TargetValue2");
            if (!reader.IsDBNull(targetValue2Index))
            {
                calibration.TargetValue2 = reader.GetDecimal(targetValue2Index);
            }
            // The lookup uses the column names exactly as written here, so the result-set columns
            // must carry the same spelling.
            int achivedValue1Index = reader.GetOrdinal("AchivedValue1");
            if (!reader.IsDBNull(achivedValue1Index))
            {
                calibration.AchivedValue1 = reader.GetDecimal(achivedValue1Index);
            }
            int achivedValue2Index = reader.GetOrdinal("AchivedValue2");
            if (!reader.IsDBNull(achivedValue2Index))
            {
                calibration.AchivedValue2 = reader.GetDecimal(achivedValue2Index);
            }
            int statusIndex = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(statusIndex))
            {
                // Status and CalibrationCompletedByUser are read with GetBoolean, which needs bit
                // columns.
                calibration.Status = reader.GetBoolean(statusIndex);
            }
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex) && !reader.IsDBNull(flagsIndex))
            {
                calibration.Flags = reader.GetInt32(flagsIndex);
            }
            int calibrationCompletedByUserIndex = reader.GetOrdinal("CalibrationCompletedByUser");
            if (!reader.IsDBNull(calibrationCompletedByUserIndex) && !reader.IsDBNull(calibrationCompletedByUserIndex))
            {
                calibration.CalibrationCompletedByUser = reader.GetBoolean(calibrationCompletedByUserIndex);
            }
            // The four audit columns are each looked up by name, so their position in the result
            // set does not matter.
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                calibration.CreatedBy = reader.GetString(createdByIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex) && !reader.IsDBNull(createdOnIndex))
            {
                calibration.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                calibration.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex) && !reader.IsDBNull(lastUpdatedOnIndex))
            {
                calibration.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }
            // CalibrationTolerance is also read as a decimal; when it is NULL the property keeps
            // the value a new Calibration starts with.
            int calibrationToleranceIndex = reader.GetOrdinal("CalibrationTolerance");
            if (!reader.IsDBNull(calibrationToleranceIndex))
            {
                calibration.CalibrationTolerance = reader.GetDecimal(calibrationToleranceIndex);
            }
            return calibration;
        }
    }
}
