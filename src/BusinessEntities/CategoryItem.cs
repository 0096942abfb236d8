/*
 * Holds one item placed in a category as plain settable properties.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CategoryItem
    {
        public int CategoryItemID { get; set; }
        /// <summary>
        /// CategoryID matches Category's int key and reads 0 until set. BelongTo and RecordID are
        /// strings, so the record key here is text.
        /// </summary>
        public int CategoryID { get; set; }
        public string BelongTo { get; set; }
        public string RecordID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
