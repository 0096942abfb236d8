/*
 * Builds the command that deletes one job standard by its own ID, passed as the Int32
 * jobStandardID parameter. The mapper recognises only jobStandardID, returning it unchanged and
 * throwing ArgumentException for any other name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobStandardDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public JobStandardDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, int jobStandardID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteJobStandard");
            db.AddInParameter(cmd, "jobStandardID", System.Data.DbType.Int32, jobStandardID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "jobStandardID") return "jobStandardID";
            else throw new System.ArgumentException(dbParameter);
        }
    }
}
