/*
 * Builds the command that deletes job standards by the job they belong to, not by their own ID.
 * The long job ID becomes the Int64 jobID parameter. The mapper knows only that name, returns it
 * unchanged, and throws ArgumentException for any other.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobStandardDeleteByJobFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public JobStandardDeleteByJobFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, long jobID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteJobStandardByJob");
            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, jobID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "jobID") return "jobID";
            else throw new System.ArgumentException(dbParameter);
        }
    }
}
