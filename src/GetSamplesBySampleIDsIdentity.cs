/*
 * Carries a sample ID string and a flag together as one selection argument. Neither value is
 * validated or parsed.
 */
namespace Bravenor.LIMS.DAL.DataAccess
{
    internal class GetSamplesBySampleIDsIdentity
    {
        private string sampleIds;
        private bool shouldCalculateRootClientSampleNum;

        public GetSamplesBySampleIDsIdentity(string sampleIds, bool shouldCalculateRootClientSampleNum)
        {
            // Storing through the property or straight to the field has the same effect here,
            // because both accessors simply pass the value through.
            this.SampleIds = sampleIds;
            this.shouldCalculateRootClientSampleNum = shouldCalculateRootClientSampleNum;
        }

        public string SampleIds
        {
            get { return this.sampleIds; }
            set { this.sampleIds = value; }
        }

        public bool ShouldCalculateRootClientSampleNum
        {
            get { return this.shouldCalculateRootClientSampleNum; }
            set { this.shouldCalculateRootClientSampleNum = value; }
        }
    }
}
