/*
 * Holds one storage item template's settings as plain settable properties, with no methods.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageItemTemplate
    {
        public bool? Active { get; set; }
        public int? Capacity { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public bool? Movable { get; set; }
        /// <summary>
        /// Nullable, so a template with no parent can carry null. By contrast, the key
        /// StorageTemplateID and LocationID are plain ints and read 0 until set.
        /// </summary>
        public int? ParentStorageTemplateID { get; set; }
        public string StorageTemplateDescription { get; set; }
        public int StorageTemplateID { get; set; }
        public string StorageTemplateName { get; set; }
        public int LocationID { get; set; }
        public int? StorageTemplateTypeID { get; set; }
    }
}
