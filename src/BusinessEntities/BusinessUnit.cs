/*
 * Holds one business unit as plain settable properties with no behaviour.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class BusinessUnit
    {
        public bool? Active { get; set; }
        public string BusinessUnitDescription { get; set; }
        public string BusinessUnitName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// LocationID is a non-nullable int, so it reads 0 until set. RCount is likewise 0 on new
        /// instances.
        /// </summary>
        public int LocationID { get; set; }
        public int RCount { get; set; }
    }
}
