/*
 * Holds one document record with a file name and path, an optional byte array for the template
 * content, and a non-nullable document type ID.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Document
    {
        public int DocumentID { get; set; }
        public string BelongsTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DocumentTypeID { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// A byte array is a reference type, so the property stores the array reference itself.
        /// Changing the array's contents after assignment changes what the property returns.
        /// </summary>
        public byte[] TemplateFile { get; set; }
        public int RCount { get; set; }
    }
}
