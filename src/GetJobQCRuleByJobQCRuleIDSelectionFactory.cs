using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the lookup command for one rule by its 32-bit ID.
    /// </summary>
    internal sealed class GetJobQCRuleByJobQCRuleIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper

	{
        /// <summary>
        /// Create our database command
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, int jobQCRuleID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetJobQCRuleByJobQCRuleID");
            db.AddInParameter(cmd, "jobQCRuleID", DbType.Int32, jobQCRuleID);
            return cmd;
        }
        
        /// <summary>
        /// Map the name of database parameters to the corresponding JobQCRule business entities attributes
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive, unlike the sibling mappers that lowercase the
            // name first.
            switch (dbParameter)
            {
                case "jobQCRuleID": return "jobQCRuleID";
                default: throw new ArgumentException(dbParameter);
            }
        }
    }
}
