/*
 * Builds the stored-procedure command that selects one job workflow node analysis configuration by
 * its Int32 key, and maps that command's single parameter name back to the entity property of the
 * same name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Int32> Members

        public DbCommand ConstructSelectCommand(Database db, Int32 JobWorkflowNodeAnalysisConfigurationID)
        {
            var dbCommand = db.GetStoredProcCommand("GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationID");
            // This parameter name must stay equal to the case string in the mapper below, or
            // mapping the parameter back to a property will throw.
            db.AddInParameter(dbCommand, "JobWorkflowNodeAnalysisConfigurationID", DbType.Int32, JobWorkflowNodeAnalysisConfigurationID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Matching is exact and case-sensitive, so any other name, null included, reaches the
            // default and throws ArgumentException.
            switch (dbParameter)
            {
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
