/*
 * Builds the command that calls the GetResultReportingByReportedUnitDiff stored procedure for one
 * job, with the job ID as a 64-bit jobID input parameter. Its name mapper turns jobID back into
 * the JobID property, so a validation error the procedure raises on that parameter can be reported
 * against the entity.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultReportingByReportedUnitDiffSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            DbCommand command = db.GetStoredProcCommand("GetResultReportingByReportedUnitDiff");
            db.AddInParameter(command, "jobID", System.Data.DbType.Int64, jobID);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                default:
                    // Any other name throws ArgumentException carrying that name.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
