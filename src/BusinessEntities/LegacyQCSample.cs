/*
 * Holds one sample record as plain properties. Its long LegacyQCSampleID matches the type of
 * LegacyQCSampleResult.LegacyQCSampleID.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LegacyQCSample
    {
        public long LegacyQCSampleID { get; set; }
        public string ClientSampleNo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string JobName { get; set; }
        /// <summary>
        /// SampleBarcode is a nullable long, not a string, so leading zeros cannot be kept.
        /// </summary>
        public long? SampleBarcode { get; set; }
        public int ClientID { get; set; }
        public int RCount { get; set; }
    }
}
