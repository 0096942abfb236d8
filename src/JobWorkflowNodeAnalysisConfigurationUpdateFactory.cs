/*
 * Builds the update stored procedure command for a JobWorkflowNodeAnalysisConfiguration and maps
 * the procedure's parameter names back to entity property names. For each nullable or reference
 * field, a null value is added through the overload that takes no value; otherwise the value is
 * passed. The remaining fields are passed as they stand. The repository's Save supplies this
 * factory both to build the command and, on a SqlException, as the mapper for validation errors.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class JobWorkflowNodeAnalysisConfigurationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobWorkflowNodeAnalysisConfiguration>
	{
		public JobWorkflowNodeAnalysisConfigurationUpdateFactory()
		{
		}

		/// <summary>
		/// Parameters are added in the entity's field order. The names are lower-camel and must
		/// match both the procedure's parameter names and the mapper's cases below.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, JobWorkflowNodeAnalysisConfiguration jobWorkflowNodeAnalysisConfiguration)
		{
			DbCommand storedProcCommand = db.GetStoredProcCommand("UpdateJobWorkflowNodeAnalysisConfiguration");
			db.AddInParameter(storedProcCommand, "jobWorkflowNodeAnalysisConfigurationID", DbType.Int32, jobWorkflowNodeAnalysisConfiguration.JobWorkflowNodeAnalysisConfigurationID);
			db.AddInParameter(storedProcCommand, "workflowNodeAnalysisConfigurationID", DbType.Int32, jobWorkflowNodeAnalysisConfiguration.WorkflowNodeAnalysisConfigurationID);
			// A null JobWorkflowNodeAnalysisID takes the value-less overload, so the parameter is
			// still added with its type but carries no value.
			if (!jobWorkflowNodeAnalysisConfiguration.JobWorkflowNodeAnalysisID.HasValue)
			{
				db.AddInParameter(storedProcCommand, "jobWorkflowNodeAnalysisID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "jobWorkflowNodeAnalysisID", DbType.Int32, jobWorkflowNodeAnalysisConfiguration.JobWorkflowNodeAnalysisID);
			}
			// jobID and locationID, like the two leading IDs, are added without a null check.
			db.AddInParameter(storedProcCommand, "jobID", DbType.Int64, jobWorkflowNodeAnalysisConfiguration.JobID);
			// String fields use a reference null test rather than HasValue.
			if (jobWorkflowNodeAnalysisConfiguration.ConfigurationName == null)
			{
				db.AddInParameter(storedProcCommand, "configurationName", DbType.String);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "configurationName", DbType.String, jobWorkflowNodeAnalysisConfiguration.ConfigurationName);
			}
			if (!jobWorkflowNodeAnalysisConfiguration.Flags.HasValue)
			{
				db.AddInParameter(storedProcCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "flags", DbType.Int32, jobWorkflowNodeAnalysisConfiguration.Flags);
			}
			db.AddInParameter(storedProcCommand, "locationID", DbType.Int32, jobWorkflowNodeAnalysisConfiguration.LocationID);
			if (jobWorkflowNodeAnalysisConfiguration.CreatedBy == null)
			{
				db.AddInParameter(storedProcCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "createdBy", DbType.String, jobWorkflowNodeAnalysisConfiguration.CreatedBy);
			}
			if (!jobWorkflowNodeAnalysisConfiguration.CreatedOn.HasValue)
			{
				db.AddInParameter(storedProcCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "createdOn", DbType.DateTime, jobWorkflowNodeAnalysisConfiguration.CreatedOn);
			}
			if (jobWorkflowNodeAnalysisConfiguration.LastUpdatedBy == null)
			{
				db.AddInParameter(storedProcCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "lastUpdatedBy", DbType.String, jobWorkflowNodeAnalysisConfiguration.LastUpdatedBy);
			}
			if (!jobWorkflowNodeAnalysisConfiguration.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(storedProcCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "lastUpdatedOn", DbType.DateTime, jobWorkflowNodeAnalysisConfiguration.LastUpdatedOn);
			}
			return storedProcCommand;
		}

		/// <summary>
		/// Used by HandleSqlException to turn the parameter name in a server validation message
		/// into a property name; for example, "configurationName" becomes "ConfigurationName".
		/// Matching is case-sensitive and covers exactly the eleven parameters added above. Any
		/// other name throws ArgumentException, which replaces the validation exception the caller
		/// would have raised.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			string result;
			switch (dbParameter)
			{
			case "jobWorkflowNodeAnalysisConfigurationID":
				result = "JobWorkflowNodeAnalysisConfigurationID";
				break;
			case "workflowNodeAnalysisConfigurationID":
				result = "WorkflowNodeAnalysisConfigurationID";
				break;
			case "jobWorkflowNodeAnalysisID":
				result = "JobWorkflowNodeAnalysisID";
				break;
			case "jobID":
				result = "JobID";
				break;
			case "configurationName":
				result = "ConfigurationName";
				break;
			case "flags":
				result = "Flags";
				break;
			case "locationID":
				result = "LocationID";
				break;
			case "createdBy":
				result = "CreatedBy";
				break;
			case "createdOn":
				result = "CreatedOn";
				break;
			case "lastUpdatedBy":
				result = "LastUpdatedBy";
				break;
			case "lastUpdatedOn":
				result = "LastUpdatedOn";
				break;
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName, new object[0]), dbParameter);
			}
			return result;
		}
	}
}
