/*
 * Turns the current reader row into a JobWorksheetMessage, copying each of seven named columns
 * only when it is not NULL. The repository's GetJobWorksheetMessageByJobWorksheetMessageID passes
 * this factory, together with the matching selection factory, to FindOne. Every column must be in
 * the result set, because a missing one makes GetOrdinal throw.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Text;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Data;

    internal sealed class GetJobWorksheetMessageByJobWorksheetMessageIDFactory : IDomainObjectFactory<JobWorksheetMessage>
    {
        #region IDomainObjectFactory<JobWorksheetMessage> Members

        public JobWorksheetMessage Construct(IDataReader reader)
        {
            // Each call creates a new object, so NULL columns leave properties at their
            // constructor values rather than carrying values over from an earlier row.
            JobWorksheetMessage jobWorksheetMessage = new JobWorksheetMessage();


            int digestCodeOrdinal = reader.GetOrdinal("DigestCode");
                if (!reader.IsDBNull(digestCodeOrdinal))
                {
                    jobWorksheetMessage.DigestCode = reader.GetString(digestCodeOrdinal);
                }


            int jobIDOrdinal = reader.GetOrdinal("JobID");
                if(!reader.IsDBNull(jobIDOrdinal))
                {
                    // JobID, JobWorksheetMessageID and NoteID are all read with GetInt64, so each
                    // of those columns must be a 64-bit integer.
                    jobWorksheetMessage.JobID = reader.GetInt64(jobIDOrdinal);
                }

            int jobWorksheetMessageIDOrdinal = reader.GetOrdinal("JobWorksheetMessageID");
                if (!reader.IsDBNull(jobWorksheetMessageIDOrdinal))
                {
                    jobWorksheetMessage.JobWorksheetMessageID = reader.GetInt64(jobWorksheetMessageIDOrdinal);
                }

            int noteIDOrdinal = reader.GetOrdinal("NoteID");
                if(!reader.IsDBNull(noteIDOrdinal))
                {
                    jobWorksheetMessage.NoteID = reader.GetInt64(noteIDOrdinal);
                }


            int digestMessageOrdinal = reader.GetOrdinal("DigestMessage");
                if (!reader.IsDBNull(digestMessageOrdinal))
                {
                    // DigestMessage, like DigestCode, is copied as a string with no trimming or
                    // parsing.
                    jobWorksheetMessage.DigestMessage = reader.GetString(digestMessageOrdinal);
                }


            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(createdByOrdinal))
                {
                    jobWorksheetMessage.CreatedBy = reader.GetString(createdByOrdinal);
                }


            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
                if(!reader.IsDBNull(createdOnOrdinal))
                {
                    jobWorksheetMessage.CreatedOn = reader.GetDateTime(createdOnOrdinal);
                }

    
            // The reader stays on the same row, and moving it on is the caller's job.
            return jobWorksheetMessage;
        }

        #endregion
    }
}
