/*
 * Holds one instrument configuration as plain properties with no logic: model and manufacturer,
 * serial link settings, weight range, message trimming values and command strings.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InstrumentConfiguration
    {
        public int InstrumentConfigurationID { get; set; }
        public int LocationID { get; set; }
        public string Model { get; set; }
        public string Manufacturer { get; set; }
        /// <summary>
        /// Each serial setting is a nullable int; nothing here maps it to a port setting or checks
        /// its range.
        /// </summary>
        public int? BaudRate { get; set; }
        public int? Parity { get; set; }
        public int? StopBits { get; set; }
        public int? DataBits { get; set; }
        /// <summary>
        /// LowerWeight and UpperWeight are independent, and no check keeps the lower at or below
        /// the upper.
        /// </summary>
        public int? LowerWeight { get; set; }
        public int? UpperWeight { get; set; }
        public int? Multiplier { get; set; }
        public int? SkipBefore { get; set; }
        public int? ChopAfter { get; set; }
        public int? MsgSize { get; set; }
        /// <summary>
        /// Command strings are stored as given; the class neither sends nor encodes them.
        /// </summary>
        public string GetDataImmediate { get; set; }
        public string GetDataStable { get; set; }
        public string ResetCommand { get; set; }
        public string GetSerialNO { get; set; }
        public int? Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// A nullable decimal, so a configuration can have no tolerance set.
        /// </summary>
        public decimal? CalibrationTolerance { get; set; }
        public int? RunSize { get; set; }
        public int RCount { get; set; }
    }
}
