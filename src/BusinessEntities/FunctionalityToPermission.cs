/*
 * Links a functionality to a permission by their integer IDs, with an active switch and audit
 * fields.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FunctionalityToPermission
    {
        public int FunctionalityToPermissionID { get; set; }
        /// <summary>
        /// A plain bool here, so it defaults to false on a new instance and cannot be null.
        /// </summary>
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int FunctionalityID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int PermissionID { get; set; }
    }
}
