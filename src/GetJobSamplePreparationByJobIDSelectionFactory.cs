/*
 * Builds the command for the stored procedure GetJobSamplePreparationByJobID, filtered by one
 * 64-bit job id, and maps that parameter's name.
 */
using System;

using System.Data;

using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;


using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobSamplePreparationByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            DbCommand returnValue = db.GetStoredProcCommand("GetJobSamplePreparationByJobID");
            db.AddInParameter(returnValue, "jobID", DbType.Int64, jobID);
            return returnValue;
        }

        /// <summary>
        /// Only the exact, case-sensitive name jobID maps, and it maps to itself. Any other name
        /// throws ArgumentException carrying that name.
        /// </summary>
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
