/*
 * Builds the stored-procedure command that deletes one job workflow node analysis configuration by
 * its Int32 key, and maps that command's one parameter name to the identically named entity
 * property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobWorkflowNodeAnalysisConfigurationDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, Int32 JobWorkflowNodeAnalysisConfigurationID)
        {
            var dbCommand = db.GetStoredProcCommand("DeleteJobWorkflowNodeAnalysisConfiguration");
            // This name must stay equal to the case string in the mapper below, or mapping the
            // parameter back will throw.
            db.AddInParameter(dbCommand, "JobWorkflowNodeAnalysisConfigurationID", DbType.Int32, JobWorkflowNodeAnalysisConfigurationID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            switch (dbParameter)
            {
                // Any other name, null included, reaches the default and throws ArgumentException.
                case "JobWorkflowNodeAnalysisConfigurationID":
                    return "JobWorkflowNodeAnalysisConfigurationID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
