/*
 * Holds one client report definition as get/set properties. Two parallel sets of five non-nullable
 * bool flags, one prefixed E_ and one H_, cover the same kinds (blanks, checks, repeats, Sampe,
 * StdrCRM), and each flag defaults to false.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientReportDefinition
    {
        public int ClientReportDefinitionID { get; set; }
        public bool Active { get; set; }
        public int? ClientID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public bool E_CopyReportBlanks { get; set; }
        public bool E_CopyReportChecks { get; set; }
        public bool E_CopyReportRepeats { get; set; }
        public bool E_CopyReportSampe { get; set; }
        public bool E_CopyReportStdrCRM { get; set; }
        public int? Flags { get; set; }
        public bool H_CopyReportBlanks { get; set; }
        public bool H_CopyReportChecks { get; set; }
        public bool H_CopyReportRepeats { get; set; }
        public bool H_CopyReportSampe { get; set; }
        public bool H_CopyReportStdrCRM { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// ReportType is a plain int, so an unset instance holds 0.
        /// </summary>
        public int ReportType { get; set; }
        public int RCount { get; set; }
    }
}
