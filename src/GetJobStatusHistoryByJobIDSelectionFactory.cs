/*
 * Builds the GetJobStatusHistoryByJobID stored-procedure command with a single Int64 jobID
 * parameter. It accepts only that parameter name in the name mapper.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the GetJobStatusHistoryByJobID stored procedure
    /// </summary>
    internal sealed class GetJobStatusHistoryByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobStatusHistoryByJobID");
            // The parameter is added as Int64, which matches the long jobID argument, so the value
            // is passed without conversion.
            db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, jobID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            ///Default mapping.
            switch (dbParameter)
            {
                case "jobID":
                    // Returns the name exactly as given, so "jobID" maps to "jobID". The match is
                    // case-sensitive, and this is the only accepted name.
                    return "jobID";
                default:
                    // Any other name throws. The message comes from
                    // GenericResources.InvalidParameterName, and the name becomes ParamName.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, 
                                                    GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
