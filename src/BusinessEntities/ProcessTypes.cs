/*
 * Holds one process type entry: a ProcessTypeId, a ProcessTypeName and a non-nullable Flag int.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ProcessTypes
    {
        public int Flag { get; set; }
        public int ProcessTypeId { get; set; }
        public string ProcessTypeName { get; set; }
    }
}
