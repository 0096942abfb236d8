/*
 * Builds the GetResultReportingByJobID stored procedure command with the job identifier as its one
 * 64-bit input, and maps that single parameter back to the JobID property.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultReportingByJobIDSelectionFactory : ISelectionFactory<long>
    {
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetResultReportingByJobID");
            db.AddInParameter(selectCommand, "jobID", System.Data.DbType.Int64, jobID);
            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact name "jobID" is recognised.
            if (dbParameter == "jobID") return "JobID";

			// Any other name throws, with that name as the message.
			throw new ArgumentException(dbParameter);
        }
    }
}
