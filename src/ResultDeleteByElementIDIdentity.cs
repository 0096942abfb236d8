/*
 * Holds the nullable job and element IDs that ResultDeleteByElementIDSelectionFactory passes to
 * its command.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ResultDeleteByElementIDIdentity
    {
        public ResultDeleteByElementIDIdentity(long? jobID, int? elementID)
        {
            // A null element ID stays null; otherwise it is widened to long, so 7 becomes 7L.
            this.ElementID = elementID == null ? null : elementID.GetValueOrDefault();
            this.JobID = jobID;
        }

        public long? ElementID { get; set; }
        public long? JobID { get; set; }
    }
}
