/*
 * Holds one form type record, a name with its ID and audit fields, as plain settable properties.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FormType
    {
        /// <summary>
        /// Defaults to 0 on a new instance, since int is not nullable.
        /// </summary>
        public int FormTypeID { get; set; }
        public string FormTypeName { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int RCount { get; set; }
    }
}
