using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command that lists a job's QC rules, with the job ID sent as Int64.
    /// </summary>
    internal sealed class GetJobQCRuleByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper

	{
        /// <summary>
        /// Create our database command
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetJobQCRuleByJobID");
            db.AddInParameter(cmd, "JobID", DbType.Int64, jobID);
            return cmd;
        }
        
        /// <summary>
        /// Map the name of database parameters to the corresponding JobQCRule business entities attributes
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Anything that is not listed throws, so the repository's error handling then fails
            // with an ArgumentException.
            switch (dbParameter)
            {
                case "JobID": return "jobID";
                default: throw new ArgumentException(dbParameter);
            }
        }
    }
}
