namespace BraveNor.LIMS.DAL.DataAccess
{   
	using System;
	using System.Globalization;
	using System.Data;   
    using System.Data.Common;
	
	using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// NOTE: This class does not need to be MODIFIED.
    /// </summary>
	internal sealed class JobWorkflowNodeDeleteCustomFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a command to delete a JobWorkflowNode from the database.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, Int32 JobWorkflowNodeID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteJobWorkflowNodeCustom");
            db.AddInParameter(cmd, "JobworkflowNodeID", DbType.Int32, JobWorkflowNodeID);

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
                // The match is case-sensitive, so only an error naming "JobworkflowNodeID" exactly
                // is mapped.
                case "JobworkflowNodeID":
                    return "JobWorkflowNodeID";
                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
