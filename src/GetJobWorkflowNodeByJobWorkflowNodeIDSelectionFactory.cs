using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sets up the query based on the given job workflow node ID.
    /// </summary>
    internal sealed class GetJobWorkflowNodeByJobWorkflowNodeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Builds the command that fetches a single node. The parameter name must match the
        /// procedure's parameter and the name used in MapDbParameterToBusinessEntityProperty.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int JobWorkflowNodeID)
        {
            // Get the stored procedure
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobWorkflowNodeByJobWorkflowNodeID");

            // Add each input parameter.
            db.AddInParameter(dbCommand, "JobWorkflowNodeID", DbType.Int32, JobWorkflowNodeID);

            return dbCommand;
        }

        /// <summary>
        /// Converts name of database parameters to their equivalent business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the one parameter this command adds can be mapped. Any other name throws.
            switch (dbParameter)
            {
                case "JobWorkflowNodeID":
                    return "JobWorkflowNodeID";
                default:
                    throw new ArgumentException(
                        String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
