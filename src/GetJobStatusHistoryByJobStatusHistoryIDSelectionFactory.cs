/*
 * Builds the GetJobStatusHistoryByJobStatusHistoryID stored-procedure command with one Int64 key
 * parameter. Its mapper accepts only that key's name and returns it unchanged.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the GetJobStatusHistoryByJobStatusHistoryID stored procedure
    /// </summary>
    internal sealed class GetJobStatusHistoryByJobStatusHistoryIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long jobStatusHistoryID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobStatusHistoryByJobStatusHistoryID");
            // The parameter name "jobStatusHistoryID" must match the case label in the mapper
            // below character for character.
            db.AddInParameter(dbCommand, "jobStatusHistoryID", System.Data.DbType.Int64, jobStatusHistoryID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            ///Default mapping.
            switch (dbParameter)
            {
                case "jobStatusHistoryID":
                    // The name is returned as given, with a lowercase first letter. For example,
                    // "jobStatusHistoryID" maps to "jobStatusHistoryID".
                    return "jobStatusHistoryID";
                default:
                    // Any other name, null included, throws. The message is the
                    // InvalidParameterName resource, and ParamName is the name passed in.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, 
                                                    GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
