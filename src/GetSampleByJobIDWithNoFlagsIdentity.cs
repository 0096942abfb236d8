/*
 * Carries the four filter values for the sample lookup, all settable after construction.
 * GetSampleByJobIDWithNoFlagsSelectionFactory passes each one unchanged into a stored-procedure
 * parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleByJobIDWithNoFlagsIdentity
    {
        public GetSampleByJobIDWithNoFlagsIdentity(long? jobID, string digestCode, string elementSymbol, string resultflags)
        {
            JobID = jobID;
            DigestCode = digestCode;
            ElementSymbol = elementSymbol;
            Resultflags = resultflags;
        }

        public long? JobID { get; set; }

        public string DigestCode { get; set; }

        public string ElementSymbol { get; set; }

        public string Resultflags { get; set; }

    }
}
