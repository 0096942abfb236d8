/*
 * Holds one captured entry of a weighing: the element symbol, the raw decimal entry and its
 * formatted text, a target and unit, and switches for manual capture and success, linked back to a
 * WeighingDataID.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingDataDetail
    {
        public long WeighingDataDetailID { get; set; }
        public DateTime? CapturedDateTime { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ElementSymbol { get; set; }
        public decimal? Entry { get; set; }
        public string FormattedEntry { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// Manual and Success are bool?, so null is a third state beside true and false.
        /// </summary>
        public bool? Manual { get; set; }
        public long ResultID { get; set; }
        public long SampleID { get; set; }
        public bool? Success { get; set; }
        public decimal? Target { get; set; }
        public string Unit { get; set; }
        public long WeighingDataID { get; set; }
        public string ClientSampleNo { get; set; }
        public int RCount { get; set; }
    }
}
