/*
 * Creates the GetJobReportControlByJobID stored procedure call with a single 64-bit jobID input,
 * and maps that one parameter name when a validation error reports it.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for selecting JobReportControl objects.
    /// </summary>
    internal sealed class GetJobReportControlByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            DbCommand storedProcCommand_ = db.GetStoredProcCommand("GetJobReportControlByJobID");
            // This parameter name is the one the mapper below accepts, and any other name that
            // reaches the mapper raises ArgumentException.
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
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
