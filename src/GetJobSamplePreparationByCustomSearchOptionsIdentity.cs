/*
 * Carries the five optional filters for the job sample preparation search; each property feeds one
 * stored procedure parameter, and a null value is passed on as it is.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobSamplePreparationByCustomSearchOptionsIdentity
    {
        public int? LocationID { get; set; }
        public int? ClientID { get; set; }
        public int? WorktypeID { get; set; }
        public string JobName { get; set; }
        public string ClientSampleNo { get; set; }
        /// <summary>
        /// Values are stored exactly as given, with no validation.
        /// </summary>
        public GetJobSamplePreparationByCustomSearchOptionsIdentity(int? locationID, int? clientID, int? worktypeID, string jobName, string clientSampleNo)
        {
            LocationID = locationID;
            ClientID = clientID;
            WorktypeID = worktypeID;
            JobName = jobName;
            ClientSampleNo = clientSampleNo;
        }
    }
}
