/*
 * Holds one JobLabSectionAnalysis row of lab section, scheme and status names for a long JobID,
 * with no logic.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobLabSectionAnalysis
    {
        public long JobID { get; set; }
        public int LabSectionID { get; set; }
        public string LabSectionName { get; set; }
        public string SchemeName { get; set; }
        public string StatusName { get; set; }
        /// <summary>
        /// Reportable is an int, not a bool, so it can hold values other than 0 and 1.
        /// </summary>
        public int Reportable { get; set; }
        /// <summary>
        /// DateApproved is not nullable, so an unapproved row reads as DateTime.MinValue.
        /// </summary>
        public DateTime DateApproved { get; set; }
    }
}
