/*
 * Pairs a sample ID string with a scheme ID string, which the selection factory sends as the
 * sampleIDs and schemeIDs parameters.
 */
namespace Bravenor.LIMS.DAL.DataAccess
{
    internal class GetTestsBySampleIDsAndSchemeIDsIdentity
    {
        public GetTestsBySampleIDsAndSchemeIDsIdentity(string sampleIDs, string schemeIDs)
        {
            this.SampleIDs = sampleIDs;
            this.SchemeIDs = schemeIDs;
        }

        public string SampleIDs { get; set; }
        public string SchemeIDs { get; set; }
    }
}
