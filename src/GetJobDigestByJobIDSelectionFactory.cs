/*
 * Builds the GetJobDigestByJobID stored procedure call with the job ID as its only parameter, and
 * maps that parameter name back when a validation error reports it.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for selecting JobDigest objects.
    /// </summary>
    internal sealed class GetJobDigestByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            DbCommand storedProcCommand_ = db.GetStoredProcCommand("GetJobDigestByJobID");
            // The ID is passed as Int64 to match the long job ID, and the name here must equal the
            // one the mapper below accepts.
            db.AddInParameter(storedProcCommand_, "jobID", DbType.Int64, jobID);
            return storedProcCommand_;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if ((dbParameter == "jobID"))
            {
                return "jobID";
            }
            else
            {
                // Any other name raises ArgumentException with the name as its message.
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
