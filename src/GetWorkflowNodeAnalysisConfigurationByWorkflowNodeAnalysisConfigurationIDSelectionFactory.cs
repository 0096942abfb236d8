using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// This class contains methods to get WorkflowNodeAnalysisConfiguration data using the passed in parameters.
    /// </summary>
    internal sealed class GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationIDSelectionFactory : ISelectionFactory<int>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the specific form of the SQL select statement.
        /// </summary>
        /// <param name="db"> that is used to access the database.</param>
        /// <param name="WorkflowNodeAnalysisConfigurationID"> contains the specific data used to construct the select statement.</param>
        /// <returns>ADO.NET command that can be serve as the select statement.</returns>
        public DbCommand ConstructSelectCommand(Database db, int WorkflowNodeAnalysisConfigurationID)
        {
            // The parameter name begins with a capital W, unlike the camel-case names in the
            // search and insert factories, and the mapper below expects exactly this spelling.
            DbCommand dbCommand = db.GetStoredProcCommand("GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationID");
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
			    // The key must match the parameter added above character for character for the
			    // lookup to succeed.
			    case "WorkflowNodeAnalysisConfigurationID":
					return "WorkflowNodeAnalysisConfigurationID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
