/*
 * Carries the job ID that GetStandardByJobIDSelectionFactory sends as a 64-bit parameter.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStandardByJobIDIdentity
    {
        public GetStandardByJobIDIdentity(long jobID)
        {
            JobID = jobID;
        }

        public long JobID { get; set; }
    }

}
