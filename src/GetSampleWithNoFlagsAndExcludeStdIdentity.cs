/*
 * Bundles the job number, which may be null, with the four text filters.
 * GetSampleWithNoFlagsAndExcludeStdSelectionFactory copies these one by one into its
 * stored-procedure parameters.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleWithNoFlagsAndExcludeStdIdentity
    {
        /// <summary>
        /// Stores the arguments as given, without null or empty checks.
        /// </summary>
        public GetSampleWithNoFlagsAndExcludeStdIdentity(
            Int64? jobID,
            String digestCode,
            String prepValue,
            String elementSymbol,
            string resultflags
        )
        {
            JobID = jobID;
            DigestCode = digestCode;
            PrepValue = prepValue;
            ElementSymbol = elementSymbol;
            Resultflags = resultflags;
        }
        public Int64? JobID { get; set; }

        public String DigestCode { get; set; }

        public String PrepValue { get; set; }

        public String ElementSymbol { get; set; }

        public string Resultflags { get; set; }
    }
}
