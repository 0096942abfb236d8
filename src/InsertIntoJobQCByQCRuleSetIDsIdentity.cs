/*
 * Holds the job ID and the text of rule-set IDs that InsertIntoJobQCByQCRuleSetIDs sends to its
 * stored procedure; the text is not parsed here.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class InsertIntoJobQCByQCRuleSetIDsIdentity
    {

        public InsertIntoJobQCByQCRuleSetIDsIdentity(long? jobID, string qCRuleSetIDs)
        {
            JobID = jobID;
            QCRuleSetIDs = qCRuleSetIDs;
        }

        public long? JobID
        {
            get;
            set;
        }

        public string QCRuleSetIDs
        {
            get;
            set;
        }
    }
}
