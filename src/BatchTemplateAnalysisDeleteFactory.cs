using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create the command to delete a BatchTemplateAnalysis given its id
    /// </summary>
    internal sealed class BatchTemplateAnalysisDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the delete command for the stored procedure named DeleteBatchTemplateAnalysis
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="batchTemplateAnalysisID">batchTemplateAnalysisID</param>
        /// <returns></returns>
        public DbCommand ConstructDeleteCommand(Database db, Int64 batchTemplateAnalysisID)
        {
            // Deletes exactly one template analysis by id; a nonexistent id is not detected here,
            // so any such handling belongs to the procedure.
            DbCommand cmd = db.GetStoredProcCommand("DeleteBatchTemplateAnalysis");
            db.AddInParameter(cmd, "batchTemplateAnalysisID", DbType.Int64, batchTemplateAnalysisID);
            return cmd;
        }




        /// <summary>
        /// Maps the one delete parameter; the returned property name keeps the lower-case "b" of
        /// the parameter name.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            if (dbParameter == "batchTemplateAnalysisID")
            {
                return "batchTemplateAnalysisID";
            }
            else
            {
                // Any other name raises an ArgumentException with the resource message and the
                // rejected name.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
						 GenericResources.InvalidParameterName),
					dbParameter);
            }
        }
    }
}
