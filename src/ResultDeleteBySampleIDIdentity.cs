/*
 * Holds the nullable job and sample IDs that ResultDeleteBySampleIDSelectionFactory sends to its
 * deletion procedure, stored unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ResultDeleteBySampleIDIdentity
    {
        public ResultDeleteBySampleIDIdentity(long? jobID, long? sampleID)
        {
            this.SampleID = sampleID;
            this.JobID = jobID;
        }

        public long? SampleID { get; set; }
        public long? JobID { get; set; }
    }
}
