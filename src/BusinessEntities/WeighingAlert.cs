/*
 * Records one alert raised on weighing data. It holds the alert's type and text, an element
 * symbol, and links to a result, sample, job and weighing record.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingAlert
    {
        public long WeighingAlertID { get; set; }
        public int? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ElementSymbol { get; set; }
        public string Type { get; set; }
        public string Alert { get; set; }
        /// <summary>
        /// The result and sample links are nullable while JobID and WeighingDataID are plain longs,
        /// so an alert always carries those two.
        /// </summary>
        public long? ResultID { get; set; }
        public long? SampleID { get; set; }
        public long JobID { get; set; }
        public int LocationID { get; set; }
        public long WeighingDataID { get; set; }
        public int RCount { get; set; }
    }
}
