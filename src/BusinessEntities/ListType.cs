/*
 * Holds a list type as plain properties. DataType is a nullable int whose values are not defined
 * here.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ListType
    {
        public int ListTypeID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ListTypeName { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// DivisionID is a nullable short, unlike the required int LocationID beside it.
        /// </summary>
        public short? DivisionID { get; set; }
        public int? DataType { get; set; }
        public int RCount { get; set; }
    }
}
