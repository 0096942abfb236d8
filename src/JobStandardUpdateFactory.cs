/*
 * Prepares the procedure command that writes a JobStandard back to the database, and maps
 * parameter names to property names for error reporting. Optional strings and dates are added
 * without a value when the entity has none, and with the value otherwise. JobID, JobStandardID and
 * StandardID are always sent with their values. Unlike the insert command, jobStandardID is an
 * input here, and the mapper has a case for it.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class JobStandardUpdateFactory : IDbToBusinessEntityNameMapper,IUpdateFactory<JobStandard>
    {
        public JobStandardUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, JobStandard jobStandard)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateJobStandard");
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
            // JobStandardID goes in as an input carrying the entity's current ID, where the insert
            // command registers the same name as an output.
            db.AddInParameter(cmd, "jobStandardID", System.Data.DbType.Int32, jobStandard.JobStandardID);
            if (jobStandard.LastUpdatedBy == null)
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, jobStandard.LastUpdatedBy);
            if (!(jobStandard.LastUpdatedOn.HasValue))
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, jobStandard.LastUpdatedOn);
            // The command is returned without being executed; running it and disposing it fall to
            // the caller.
            db.AddInParameter(cmd, "standardID", System.Data.DbType.Int32, jobStandard.StandardID);
            return cmd;
        }

        /// <summary>
        /// Covers all eight parameters the command adds, jobStandardID included, turning camelCase
        /// into PascalCase, for example lastUpdatedOn becomes LastUpdatedOn. Matching is exact and
        /// case-sensitive, and any other name, null included, throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "digestCode":
                    return "DigestCode";
                case "jobID":
                    return "JobID";
                case "jobStandardID":
                    return "JobStandardID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "standardID":
                    return "StandardID";
                default:
                    throw new System.ArgumentException(dbParameter); ;
            }

        }
    }
}
