/*
 * Builds the command that fetches one BatchTemplateAnalysis by ID through the
 * GetBatchTemplateAnalysisByBatchTemplateAnalysisID procedure, and maps its single parameter name
 * back to the entity property for validation errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBatchTemplateAnalysisByBatchTemplateAnalysisIDSelectionFactory : ISelectionFactory<int>
    {
        #region ISelectionFactory<Int32> Members

        public DbCommand ConstructSelectCommand(Database db, int batchTemplateAnalysisID)
        {
            DbCommand command = db.GetStoredProcCommand("GetBatchTemplateAnalysisByBatchTemplateAnalysisID");
            // The key is sent as a 32-bit integer, matching the int the repository passes in.
            db.AddInParameter(command,"batchTemplateAnalysisID", DbType.Int32, batchTemplateAnalysisID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "batchTemplateAnalysisID":
                    return "BatchTemplateAnalysisID";

                default:
                    // Any other name throws, as there is no other parameter this command adds.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
