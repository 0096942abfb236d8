/*
 * Builds the command for the DeleteJobTrackingWorkflowDependency stored procedure from a single
 * 64-bit dependency ID. The repository's Remove method passes this factory to the base Remove
 * method. On a SQL error it hands the factory to HandleSqlException as the name mapper.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobTrackingWorkflowDependencyDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public JobTrackingWorkflowDependencyDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, long JobTrackingWorkflowDependencyID)
        {
            var command = db.GetStoredProcCommand("DeleteJobTrackingWorkflowDependency");
            db.AddInParameter(command, "JobTrackingWorkflowDependencyID", DbType.Int64, JobTrackingWorkflowDependencyID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This parameter name starts with a capital letter, the same as the property name, so
            // the mapping returns it unchanged.
            if (dbParameter == "JobTrackingWorkflowDependencyID")
            {
                return "JobTrackingWorkflowDependencyID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
