/*
 * Builds the command for the GetAllFromStandardItemByJobID stored procedure with one job id
 * parameter, and maps that parameter's name back to a property name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardItemByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand (Database db, long jobID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetAllFromStandardItemByJobID");

            
				    // JobID is added as DbType.Int64, so the full range of the long argument is
				    // carried without narrowing.
				    db.AddInParameter(cmd, "JobID", DbType.Int64, jobID);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Both JobID, the name added to the command, and jobID map to jobID; any other name
            // throws an ArgumentException carrying that name.
            switch(dbParameter)
            {
                case "JobID":
                case "jobID":
                    return "jobID";
                
                default:
                    throw new ArgumentException(dbParameter);                
            }
        }

        #endregion
    }
}
