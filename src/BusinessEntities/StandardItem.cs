/*
 * Holds one element entry for a standard as settable properties with no logic; unlike StandardCRM,
 * its certified, mean, nominal and deviation values are decimal? rather than strings.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardItem
    {
        public int StandardItemID { get; set; }
        public decimal? CertifiedValue { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DigestCode { get; set; }
        public int? ElementID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public decimal? MeanValue { get; set; }
        public decimal? NominalValue { get; set; }
        public int? ReportedUnitsID { get; set; }
        public decimal? StandardDeviation { get; set; }
        public int? StandardOrder { get; set; }
        /// <summary>
        /// A non-nullable int, so it reads 0 when unset, while the value fields above are nullable
        /// decimals.
        /// </summary>
        public int StandardValue { get; set; }
        public int StandardID { get; set; }
        public int? CertifiedUnitsID { get; set; }
        public string ElementSymbol { get; set; }
        public int RCount { get; set; }
    }
}
