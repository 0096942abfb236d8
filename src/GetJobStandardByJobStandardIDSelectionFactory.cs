/*
 * Builds the single-row lookup command: the int passed as the identity becomes the Int32
 * jobStandardID parameter. The mapper knows only that name, returns it unchanged, and throws
 * ArgumentException for any other.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobStandardByJobStandardIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetJobStandardByJobStandardIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, int jobStandardID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetJobStandardByJobStandardID");
            db.AddInParameter(cmd, "jobStandardID", System.Data.DbType.Int32, jobStandardID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "jobStandardID")
                return "jobStandardID";
            else
                throw new System.ArgumentException(dbParameter);
        }
    }
}
