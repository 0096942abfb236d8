/*
 * Holds one JobQCRule record for a long JobID: rule set, method and department ids, plus flag
 * colour, equation text and error description.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobQCRule
    {
        public int JobQCRuleID { get; set; }
        public long JobID { get; set; }
        /// <summary>
        /// The rule and department ids are all int?, so any of them can be missing without falling
        /// back to 0.
        /// </summary>
        public int? QCRuleSetID { get; set; }
        public int? QCRuleSetDetailID { get; set; }
        public int? DepartmentID { get; set; }
        public int? QCRuleMethodID { get; set; }
        public string FlagColour { get; set; }
        /// <summary>
        /// EquationPrefix and Equation are kept as separate strings; the class neither joins nor
        /// evaluates them.
        /// </summary>
        public string EquationPrefix { get; set; }
        public string Equation { get; set; }
        public string ErrorDescription { get; set; }
        public string Comments { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }
}
