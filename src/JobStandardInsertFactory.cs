/*
 * Prepares the insert command for a JobStandard and reads the generated ID back onto the entity
 * afterwards. ConstructInsertCommand adds the optional strings and dates either with no value,
 * when absent, or with the value. JobID and StandardID are always sent with their values.
 * jobStandardID is registered as an output parameter instead of an input. SetNewID must run only
 * after that command has executed, because it reads the output value the procedure has filled. The
 * mapper translates the input parameter names back to property names.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobStandardInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobStandard>
    {
        public JobStandardInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, JobStandard jobStandard)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertJobStandard");
            if (jobStandard.CreatedBy == null)
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, jobStandard.CreatedBy);
            if (!(jobStandard.CreatedOn.HasValue))
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, jobStandard.CreatedOn);
            if (jobStandard.DigestCode == null)
                db.AddInParameter(cmd, "digestCode", System.Data.DbType.String);
            else
                db.AddInParameter(cmd, "digestCode", System.Data.DbType.String, jobStandard.DigestCode);
            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, jobStandard.JobID);
            // jobStandardID is the one output parameter; the procedure fills it, and SetNewID
            // later reads it back by the same name.
            db.AddOutParameter(cmd, "jobStandardID", System.Data.DbType.Int32, jobStandard.JobStandardID);
            if (jobStandard.LastUpdatedBy == null)
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, jobStandard.LastUpdatedBy);
            if (!(jobStandard.LastUpdatedOn.HasValue))
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, jobStandard.LastUpdatedOn);
            // StandardID, like JobID, is added with its value and no null check.
            db.AddInParameter(cmd, "standardID", System.Data.DbType.Int32, jobStandard.StandardID);
            return cmd;
        }

        /// <summary>
        /// Reads the jobStandardID output value from the executed command and stores it on the
        /// entity, so the caller's object carries the new ID. A DBNull value cannot be unboxed to
        /// int, so the cast throws if the procedure left the output empty.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobStandard jobStandard)
        {
            int newId = (int)db.GetParameterValue(command, "jobStandardID");
            jobStandard.JobStandardID = newId;
        }

        /// <summary>
        /// Covers the seven input parameters, turning camelCase into PascalCase, for example
        /// digestCode becomes DigestCode. There is no case for the output parameter jobStandardID,
        /// so that name, like any other unknown one, throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "digestCode":
                    return "DigestCode";
                case "jobID":
                    return "JobID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "standardID":
                    return "StandardID";
                default:
                    throw new System.ArgumentException(dbParameter);;
            }
        }
    }
}
