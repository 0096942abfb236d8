/*
 * Pairs a string Code with a non-nullable decimal DecimalValue, which reads 0 when unset.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LimitCode
    {
        public int LimitCodeID { get; set; }
        public string Code { get; set; }
        public decimal DecimalValue { get; set; }
    }
}
