/*
 * Holds the filter, paging and sort values for one instrument configuration search.
 * GetInstrumentConfigurationSearchSelectionFactory copies them one by one into parameters of the
 * GetInstrumentConfigurationSearch stored procedure. The constructor assigns all 23 properties
 * straight from its arguments with no checks or defaults, and every property stays settable
 * afterwards.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Carries no behaviour; numeric filters are nullable and string filters are references, so any
    /// of them can be left null.
    /// </summary>
    internal class GetInstrumentConfigurationSearchIdentity
    {
        #region Constructors (1) 

        /// <summary>
        /// All arguments are positional and many share the type int?. Swapping two of them, such as
        /// lowerWeight and upperWeight, still compiles and silently searches on the wrong fields.
        /// </summary>
        public GetInstrumentConfigurationSearchIdentity(int? instrumentConfigurationID, int? locationID, string model, string manufacturer, int? baudRate, int? parity, int? stopBits, int? dataBits, int? lowerWeight, int? upperWeight, int? multiplier, int? skipBefore, int? chopAfter, int? msgSize, string getDataImmediate, string getDataStable, string resetCommand, string getSerialNO, int? flags, decimal? calibrationTolerance, int? currentPage, int? pageSize, string sortBy)
        {
            InstrumentConfigurationID = instrumentConfigurationID;
            LocationID = locationID;
            Model = model;
            Manufacturer = manufacturer;
            BaudRate = baudRate;
            Parity = parity;
            StopBits = stopBits;
            DataBits = dataBits;
            LowerWeight = lowerWeight;
            UpperWeight = upperWeight;
            Multiplier = multiplier;
            SkipBefore = skipBefore;
            ChopAfter = chopAfter;
            MsgSize = msgSize;
            GetDataImmediate = getDataImmediate;
            GetDataStable = getDataStable;
            ResetCommand = resetCommand;
            GetSerialNO = getSerialNO;
            Flags = flags;
            CalibrationTolerance = calibrationTolerance;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #endregion Constructors 

        #region Properties (23) 

        public int? BaudRate { get; set; }

        public decimal? CalibrationTolerance { get; set; }

        public int? ChopAfter { get; set; }

        /// <summary>
        /// CurrentPage and PageSize are passed on to the stored procedure unchanged; nothing here
        /// checks for zero or negative values.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? DataBits { get; set; }

        public int? Flags { get; set; }

        public string GetDataImmediate { get; set; }

        public string GetDataStable { get; set; }

        public string GetSerialNO { get; set; }

        public int? InstrumentConfigurationID { get; set; }

        public int? LocationID { get; set; }

        public int? LowerWeight { get; set; }

        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public int? MsgSize { get; set; }

        public int? Multiplier { get; set; }

        public int? PageSize { get; set; }

        public int? Parity { get; set; }

        public string ResetCommand { get; set; }

        /// <summary>
        /// SortBy is a free string handed through as is.
        /// </summary>
        public string SortBy { get; set; }

        public int? SkipBefore { get; set; }

        public int? StopBits { get; set; }

        public int? UpperWeight { get; set; }

        #endregion Properties 
    }
}
