using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Delete factory for the JobDigests of a job.
    /// </summary>
    internal sealed class JobDigestDeleteByJobFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        
        /// <summary>
        /// Constructs the delete command, passing in the job identity.
        /// </summary>
        /// <param name="db">The database</param>
        /// <param name="jobID">The job whose digests are deleted.</param>
        /// <returns>The constructed command.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long jobID)
        {
            // The parameter is bound as Int64 to fit the bigint job key.
            DbCommand storedProcCommand_ = db.GetStoredProcCommand("DeleteJobDigestByJobID");
            db.AddInParameter(storedProcCommand_, "jobID", DbType.Int64, jobID);
            return storedProcCommand_;
        }
        
        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "jobID" is mapped, and it keeps its parameter spelling.
            if ((dbParameter == "jobID"))
            {
                return "jobID";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
