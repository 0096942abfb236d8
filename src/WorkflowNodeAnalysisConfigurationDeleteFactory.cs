using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class contains the method to do a record delete..
    /// </summary>
    internal sealed class WorkflowNodeAnalysisConfigurationDeleteFactory : IDeleteFactory<int>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the delete command used to delete the record.
        /// </summary>
        /// <param name="db"> that is used to access the database.</param>
        /// <param name="WorkflowNodeAnalysisConfigurationID"> is the data used to construct the WorkflowNodeAnalysisConfiguration's delete command.</param>
		/// <returns>
        /// DbCommand that can be used to delete a record.
        /// </returns>
        public DbCommand ConstructDeleteCommand(Database db, int WorkflowNodeAnalysisConfigurationID)
        {
			// Deletion is by key only; the parameter name is capitalised and must match the case
			// in the mapper below.
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteWorkflowNodeAnalysisConfiguration");
		db.AddInParameter(dbCommand, "WorkflowNodeAnalysisConfigurationID", DbType.Int32, WorkflowNodeAnalysisConfigurationID);
            return dbCommand;
        }
		
		/// <summary>
		/// Maps the specified database field name to its corresponding business entity property name.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The corresponding business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch(dbParameter)
			{
			    // The key is compared with exact case, the same spelling as the parameter added
			    // above.
			    case "WorkflowNodeAnalysisConfigurationID":
					return "WorkflowNodeAnalysisConfigurationID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
