/*
 * Holds one conversion ratio between two currencies identified by non-nullable int IDs, with
 * optional start and end dates.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CurrencyRateConversion
    {
        public int CurrencyRateConversionID { get; set; }
        public int FromCurrencyID { get; set; }
        public int ToCurrencyID { get; set; }
        /// <summary>
        /// The ratio is nullable, so a missing ratio stays null rather than 0. Nothing here checks
        /// its sign.
        /// </summary>
        public decimal? Ratio { get; set; }
        /// <summary>
        /// Both dates are nullable, and nothing checks that StartDate comes before EndDate.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? Flags { get; set; }
        public int RCount { get; set; }
    }
}
