/*
 * Ties a NameValueSetID to a string BelongsTo and a nullable int RecordID, with no logic.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class NameValueSetMapping
    {
        public int NameValueSetMappingID { get; set; }
        public string BelongsTo { get; set; }
        public int NameValueSetID { get; set; }
        public int? RecordID { get; set; }
    }
}
