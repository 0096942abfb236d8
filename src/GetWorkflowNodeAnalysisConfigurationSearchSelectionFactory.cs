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
    internal sealed class GetWorkflowNodeAnalysisConfigurationSearchSelectionFactory : ISelectionFactory<GetWorkflowNodeAnalysisConfigurationSearchIdentity>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the specific form of the SQL select statement.
        /// </summary>
        /// <param name="db"> that is used to access the database.</param>
        /// <param name="domainObject"> contains the specific data used to construct the select statement.</param>
        /// <returns>ADO.NET command that can be serve as the select statement.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetWorkflowNodeAnalysisConfigurationSearchIdentity domainObject)
        {
            // All nine parameters are added unconditionally, and any null criterion is passed
            // straight through as the parameter value.
            DbCommand dbCommand = db.GetStoredProcCommand("GetWorkflowNodeAnalysisConfigurationSearch");
			db.AddInParameter(dbCommand, "workflowNodeAnalysisConfigurationID", DbType.Int32, domainObject.WorkflowNodeAnalysisConfigurationID);
			db.AddInParameter(dbCommand, "workflowNodeAnalysisID", DbType.Int32, domainObject.WorkflowNodeAnalysisID);
			// ConfigurationName and SortBy go as strings; SortBy is a value for the procedure to
			// interpret, not SQL text spliced into a query.
			db.AddInParameter(dbCommand, "configurationName", DbType.String, domainObject.ConfigurationName);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			// Paging is carried by currentPage and pageSize, and the total row count comes back
			// per row as RCount for GetWorkflowNodeAnalysisConfigurationSearchFactory to read.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }
		
        /// <summary>
		/// Maps the specified database field name to its corresponding business entity property name.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The corresponding business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The cases mirror the nine parameters added above, so adding a search parameter also
			// needs a case here.
			switch(dbParameter)
			{
			    case "workflowNodeAnalysisConfigurationID":
					return "WorkflowNodeAnalysisConfigurationID";
			    case "workflowNodeAnalysisID":
					return "WorkflowNodeAnalysisID";
			    case "configurationName":
					return "ConfigurationName";
			    case "flags":
					return "Flags";
			    case "flagsOperator":
					return "FlagsOperator";
			    case "locationID":
					return "LocationID";
			    case "currentPage":
					return "CurrentPage";
			    case "pageSize":
					return "PageSize";
			    case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
