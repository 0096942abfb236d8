/*
 * Holds lock state as plain data. Setting IsLocked, LockedBy or LockedOn here does not take a lock
 * by itself.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ObjectLocking
    {
        public string BelongsTo { get; set; }
        public long? RecordID { get; set; }
        public string ProgramName { get; set; }
        public bool IsLocked { get; set; }
        public string LockedBy { get; set; }
        /// <summary>
        /// LockedOn is a non-nullable DateTime, so it reads DateTime.MinValue until set.
        /// </summary>
        public DateTime LockedOn { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
