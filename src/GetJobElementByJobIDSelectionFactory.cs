/*
 * Builds the GetJobElementByJobID stored-procedure command with one Int64 jobID parameter, and
 * maps that parameter's name to the JobID property.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the <b>GetJobElementByJobID</b> stored procedure
    /// </summary>
    internal sealed class GetJobElementByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobElementByJobID");
            // The name "jobID" must match the case label in MapDbParameterToBusinessEntityProperty
            // exactly, because that switch compares case-sensitively.
            db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, jobID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            ///Default mapping.
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                default:
                    // Any other name ends here, including a differently cased "JobID" or null. The
                    // name itself becomes the exception message.
                    throw new System.ArgumentException(dbParameter);
            }

        }
    }
}
