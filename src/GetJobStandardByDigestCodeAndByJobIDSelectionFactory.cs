/*
 * Builds the command for looking up job standards by job ID and digest code, taking both values
 * from the identity object.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobStandardByDigestCodeAndByJobIDSelectionFactory : ISelectionFactory<GetJobStandardByDigestCodeAndByJobIDIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetJobStandardByDigestCodeAndByJobIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetJobStandardByDigestCodeAndByJobIDIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetJobStandardByDigestCodeAndByJobID");
            // Parameters are added by name, jobID first as Int64 and then digestCode as String;
            // DigestCode is passed as it is, with no null branch.
            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            db.AddInParameter(cmd, "digestCode", System.Data.DbType.String, domainObject.DigestCode);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps each of the two parameter names to itself, not to a PascalCase property name as
            // the insert and update factories do; any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "digestCode":
                    return "digestCode";
                case "jobID":
                    return "jobID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
}
