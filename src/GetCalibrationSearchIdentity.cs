/*
 * Holds the filter, paging, sort and date-range inputs for a calibration search. The start and end
 * dates are kept as strings, so no parsing or range check happens here, and null values are stored
 * as given.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetCalibrationSearchIdentity
    {
        public GetCalibrationSearchIdentity(Nullable<Int32> calibrationID, Nullable<Int32> instrumentID, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy, String calibrationStartDate, String calibrationEndDate)
        {
            CalibrationID = calibrationID;
            InstrumentID = instrumentID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            CalibrationStartDate = calibrationStartDate;
            CalibrationEndDate = calibrationEndDate;
        }
        /// <summary>
        /// Setters are public, so any value may be changed after construction.
        /// </summary>
        public Nullable<Int32> CalibrationID { get; set; }
        public Nullable<Int32> InstrumentID { get; set; }
        public Nullable<Int32> CurrentPage { get; set; }
        public Nullable<Int32> PageSize { get; set; }
        public String SortBy { get; set; }
        public String CalibrationStartDate { get; set; }
        public String CalibrationEndDate { get; set; }
    }
}
