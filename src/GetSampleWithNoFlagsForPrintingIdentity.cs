/*
 * Carries the optional job number and the digest code that the printing selection factory binds as
 * the procedure's two input parameters.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleWithNoFlagsForPrintingIdentity
    {
        public GetSampleWithNoFlagsForPrintingIdentity(
            Int64? jobID,
            String digestCode
        )
        {
            JobID = jobID;
            DigestCode = digestCode;
        }
        public Int64? JobID { get; set; }

        public String DigestCode { get; set; }
    }
}
