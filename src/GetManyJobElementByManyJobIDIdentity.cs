/*
 * Holds a job ID string and optional flags; the int? flags widen to the long? property on
 * assignment.
 */
using System;

namespace Bravenor.LIMS.DAL.DataAccess
{
    public class GetManyJobElementByManyJobIDIdentity
    {
        public string JobIDs { get; set; }
        public long? Flags { get; set; }
        public GetManyJobElementByManyJobIDIdentity(string jobIDs, int? flags)
        {
            JobIDs = jobIDs;
            Flags = flags;
        }
    }
}
