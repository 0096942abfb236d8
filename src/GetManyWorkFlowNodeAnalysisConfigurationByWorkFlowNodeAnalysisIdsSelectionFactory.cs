using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// This class contains methods to get ManyWorkFlowNodeAnalysisConfigurationByWorkFlowNodeAnalysisId using the passed in parameters.
    /// </summary>
    internal sealed class GetManyWorkFlowNodeAnalysisConfigurationByWorkFlowNodeAnalysisIdsSelectionFactory : ISelectionFactory<String>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the specific form of the SQL select statement.
        /// </summary>
        /// <param name="db"> that is used to access the database.</param>
        /// <param name="workflowNodeAnalysisID"> contains the specific data used to construct the select statement.</param>
        /// <returns>ADO.NET command that can be serve as the select statement.</returns>
        public DbCommand ConstructSelectCommand(Database db, String workflowNodeAnalysisID)
        {
            // The id is sent as a String rather than an Int32, so one value may carry several ids
            // in whatever format the procedure parses.
            DbCommand dbCommand = db.GetStoredProcCommand("GetManyWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisID");
			// A null string is passed through unchanged here, with no separate no-value branch.
			db.AddInParameter(dbCommand, "workflowNodeAnalysisID", DbType.String, workflowNodeAnalysisID);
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
			    // Only the single lowercase-leading parameter name is known; any other spelling
			    // throws.
			    case "workflowNodeAnalysisID":
					return "WorkflowNodeAnalysisID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
