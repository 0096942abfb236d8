/*
 * Records a standard item's value and unit for one job; every field is a non-nullable value type,
 * so unset fields read 0.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardItemJobHistory
    {
        public int StandardItemJobHistoryId { get; set; }
        public long JobId { get; set; }
        public int StandardItemId { get; set; }
        public decimal StandardValue { get; set; }
        public int Unit { get; set; }
        public int RowCount { get; set; }
    }
}
