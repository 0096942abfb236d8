/*
 * Holds one dynamic field definition: caption, field name, default value, display and entry
 * options, and a link to its template type. DataType, EntryType and ListSource are plain ints
 * whose meanings are not defined in this class.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DynamicFieldTemplate
    {
        public int DynamicFieldTemplateID { get; set; }
        public string BelongsTo { get; set; }
        public string Caption { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DataType { get; set; }
        public string DefaultValue { get; set; }
        /// <summary>
        /// Display, ReadOnly and Required are nullable bools, so null is distinct from false for
        /// each one.
        /// </summary>
        public bool? Display { get; set; }
        public int DynamicFieldTemplateTypeID { get; set; }
        public int EntryType { get; set; }
        public string FieldName { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? ListSource { get; set; }
        public int LocationID { get; set; }
        public bool? ReadOnly { get; set; }
        public bool? Required { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// Flags and Sequence are non-nullable here, unlike the int? Flags on CostItem and most
        /// other entities, so unset values read 0.
        /// </summary>
        public int Flags { get; set; }
        public int Sequence { get; set; }
        public int RCount { get; set; }
    }
}
