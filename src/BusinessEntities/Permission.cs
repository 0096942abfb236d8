/*
 * Holds one named permission record as settable properties. Active is nullable, so an unset
 * instance is neither true nor false but null.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Permission
    {
        public int PermissionID { get; set; }
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string PermissionName { get; set; }
    }
}
