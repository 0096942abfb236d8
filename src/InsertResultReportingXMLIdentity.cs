/*
 * Carries a job ID and an XML string, which InsertResultReportingXMLSelectionFactory passes to its
 * stored procedure.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class InsertResultReportingXMLIdentity
    {
        public InsertResultReportingXMLIdentity(long jobID, string xml)
        {
            Xml = xml;
            JobID = jobID;
        }

        public long JobID { get; set; }
        public string Xml { get; set; }
    }
}
