using System;
using System.Data;
using System.Data.SqlClient;

using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sets up the delete query based on the given job workflowNode object.
    /// </summary>
    internal sealed class JobWorkflowNodeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Builds the delete command for a single node by its id. What happens when no row matches
        /// depends on the stored procedure.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int JobWorkflowNodeID)
        {
            // Get the stored procedure
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobWorkflowNode");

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
            // The case text must match the parameter name used above exactly, "JobWorkflowNodeID".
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
