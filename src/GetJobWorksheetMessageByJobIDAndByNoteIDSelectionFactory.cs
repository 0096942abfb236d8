/*
 * Builds the command for the "GetJobWorksheetMessageByJobIDAndByNoteID" stored procedure from the
 * identity's JobID and NoteID, and maps those two parameter names back for error reporting. The
 * repository's GetJobWorksheetMessageByJobIDAndByNoteID creates this factory and passes it to
 * HandleSqlException when the query raises a SqlException.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetJobWorksheetMessageByJobIDAndByNoteIDSelectionFactory : ISelectionFactory<GetJobWorksheetMessageByJobIDAndByNoteIDIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetJobWorksheetMessageByJobIDAndByNoteIDIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetJobWorksheetMessageByJobIDAndByNoteIDIdentity getJobWorksheetMessageByJobIDAndByNoteIDIdentity)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobWorksheetMessageByJobIDAndByNoteID");


                // These parameter names must match the stored procedure's own names, and the
                // mapper below switches on the same exact strings.
                db.AddInParameter(command, "jobID", DbType.Int64, getJobWorksheetMessageByJobIDAndByNoteIDIdentity.JobID);


                db.AddInParameter(command, "noteID", DbType.Int64, getJobWorksheetMessageByJobIDAndByNoteIDIdentity.NoteID);

            return command;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is case-sensitive and returns names unchanged, so "jobID" maps to "jobID"
            // but "JobID" throws ArgumentException. That exception escapes HandleSqlException in
            // place of the validation exception it was building.
            switch (dbParameter)
            {
                case "jobID":
                    return "jobID";
                case "noteID":
                    return "noteID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion

    }
}
