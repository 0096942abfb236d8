/*
 * Holds one historical data record keyed by division, location, client, product, grade, scheme and
 * element, together with pilot settings, control limits and summary statistics. The class computes
 * nothing itself. Mean, standard deviation and result counts are stored values, not derived here.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class HistoricalData
    {
        public long HistoricalDataID { get; set; }
        public int RCount { get; set; }
        public short DivisionID { get; set; }
        public int LocationID { get; set; }
        public int ClientID { get; set; }
        public int ProductID { get; set; }
        public string ProductSubCategory { get; set; }
        public int GradeID { get; set; }
        public int SchemeID { get; set; }
        public string ElementName { get; set; }
        public int? PreformedHeaderID { get; set; }
        public int? UnitID { get; set; }
        public string Calculation { get; set; }
        /// <summary>
        /// Stored as a string rather than a number, so any numeric use needs parsing first;
        /// PilotFrequency below is likewise a string.
        /// </summary>
        public string PrepWeight { get; set; }
        public string PilotType { get; set; }
        public string PilotFrequency { get; set; }
        public DateTime? LastPilotDate { get; set; }
        public bool IsPilotFirstSample { get; set; }
        /// <summary>
        /// The four limits are independent nullable decimals; nothing here checks that LCL is below
        /// UCL or that the warning values lie between them.
        /// </summary>
        public decimal? LCL { get; set; }
        public decimal? LCLWarning { get; set; }
        public decimal? UCL { get; set; }
        public decimal? UCLWarning { get; set; }
        public bool Active { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        /// <summary>
        /// Nullable counts. With C# lifted operators, 5 + null yields null, so a missing count
        /// carries through any arithmetic done on it.
        /// </summary>
        public int? TotalResult { get; set; }
        public int? EvaluatedResult { get; set; }
        public int? DepartmentID { get; set; }
        public decimal? STDDEV { get; set; }
        public decimal? MeanValue { get; set; }
        public string ActionRequired { get; set; }
    }
}
