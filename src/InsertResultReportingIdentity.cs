/*
 * Carries the job ID, sample category ID and sample category list that
 * InsertResultReportingFactory sends as stored procedure inputs. All three are set by the
 * constructor and stay writable afterwards.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class InsertResultReportingIdentity
    {
        public InsertResultReportingIdentity(long jobID, int sampleCategoryID, string samplecategoryList)
        {
            JobID = jobID;
            SampleCategoryID = sampleCategoryID;
            SamplecategoryList = samplecategoryList;
        }

        public long JobID { get; set; }
        public int SampleCategoryID { get; set; }
        public string SamplecategoryList { get; set; }
    }
}
