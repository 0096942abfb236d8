/*
 * Creates the GetSamplesByJobID stored-procedure command for one job, binding the job number as a
 * 64-bit JobID input parameter. It also maps either capitalisation of that parameter name back to
 * the JobID property.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleByJobIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        public GetSampleByJobIDSelectionFactory()
        {
        }
        public DbCommand ConstructSelectCommand(Database db, Int64 jobID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSamplesByJobID");

            db.AddInParameter(dbCommand, "JobID", DbType.Int64, jobID);
            
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "JobID":
                case "jobID":
                    return "JobID";

                default:
                    // Every other parameter name, including all-lowercase "jobid", is rejected
                    // with an ArgumentException that carries that name.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
