/*
 * Plain data holder with no behaviour, pairing a QCRuleMethodID with an optional SampleCategoryID
 * plus creation and update audit fields.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class QCRuleMethodDetail
    {
        public int QCRuleMethodDetailID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int QCRuleMethodID { get; set; }
        /// <summary>
        /// Nullable, unlike QCRuleMethodID, so a detail can carry no sample category at all.
        /// </summary>
        public int? SampleCategoryID { get; set; }
    }
}
