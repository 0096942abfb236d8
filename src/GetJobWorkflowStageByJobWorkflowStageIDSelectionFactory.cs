namespace BraveNor.LIMS.DAL.DataAccess
{   
	using System;
    using System.Data.Common;
	using System.Data;   
	using System.Globalization;
	using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// NOTE: This class does not need to be MODIFIED.
    /// </summary>
	internal sealed class GetJobWorkflowStageByJobWorkflowStageIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
	{
        public DbCommand ConstructSelectCommand(Database db, Int32 JobWorkflowStageID)
        {   
            DbCommand cmd = db.GetStoredProcCommand("GetJobWorkflowStageByJobWorkflowStageID");
            // The parameter name must equal the mapping key below, because the match is
            // case-sensitive.
            db.AddInParameter(cmd, "JobWorkflowStageID", DbType.Int32, JobWorkflowStageID);
            
            return cmd;
        }
        
        /// <summary>
        /// Constructs the name of the business entity property that a database parameter maps.
        /// 
        /// Uses a switch statement instead of reflection for performance.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // This is the only name that can be mapped; a validation error naming any other
                // parameter throws ArgumentException.
                case "JobWorkflowStageID":
                    return "JobWorkflowStageID";
                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
	}
}
