/*
 * Links one consolidation requirement, by its ID, to one work type; both IDs are non-nullable
 * ints.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientConsolidationReqDetail
    {
        public int ClientConsolidationReqDetailID { get; set; }
        public int ClientConsolidationReqID { get; set; }
        public int WorkTypeID { get; set; }
        public int RCount { get; set; }
    }
}
