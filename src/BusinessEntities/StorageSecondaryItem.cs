/*
 * Holds one secondary storage item tied to a job and a sample, with the storage item it started in
 * and the one it is in now.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageSecondaryItem
    {
        public long StorageSecondaryItemID { get; set; }
        public string StorageSecondaryItemName { get; set; }
        public long JobID { get; set; }
        public long SampleID { get; set; }
        public int MaterialTypeID { get; set; }
        /// <summary>
        /// These two ids are long while StorageItem.StorageItemID is int, so assigning one back to
        /// that property needs an explicit cast.
        /// </summary>
        public long OrginalStorageItemID { get; set; }
        public long CurrentStorageItemID { get; set; }
        public int? StorageItemSeqNo { get; set; }
        public int? Flags { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
