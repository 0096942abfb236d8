/*
 * Builds the UpdateWorkflowNodeAnalysisConfiguration stored-procedure command from an entity and
 * maps that procedure's parameter names back to entity properties. Every property becomes a named
 * input parameter. Nullable values and null strings take the overload that supplies no value, so
 * each parameter name is still present in the call. The mapping method uses the same names so that
 * the repository can report a validation error against the right property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the WorkflowNodeAnalysisConfiguration UpdateFactory.
    /// </summary>
    internal class WorkflowNodeAnalysisConfigurationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkflowNodeAnalysisConfiguration>
    {
        /// <summary>
        /// To Update WorkflowNodeAnalysisConfiguration details.
        /// </summary>
        /// <param name="db">db parameter.</param>
        /// <param name="workflowNodeAnalysisConfiguration">workflowNodeAnalysisConfiguration parameter.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructUpdateCommand(Database db, WorkflowNodeAnalysisConfiguration workflowNodeAnalysisConfiguration)
        {
            // The parameter names added below must match both the procedure's parameters and the
            // cases of the mapping method, because a validation message names the parameter.
            var command = db.GetStoredProcCommand("UpdateWorkflowNodeAnalysisConfiguration");
            // The ID is passed without a null check, and it selects the row to update.
            db.AddInParameter(command, "workflowNodeAnalysisConfigurationID", DbType.Int32, workflowNodeAnalysisConfiguration.WorkflowNodeAnalysisConfigurationID);
            // When WorkflowNodeAnalysisID has no value, the parameter is still added, but through
            // the overload without a value, so the procedure always receives the name.
            if (!workflowNodeAnalysisConfiguration.WorkflowNodeAnalysisID.HasValue)
            {
                db.AddInParameter(command, "workflowNodeAnalysisID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "workflowNodeAnalysisID", DbType.Int32, workflowNodeAnalysisConfiguration.WorkflowNodeAnalysisID);
            }
            // For strings, only a null reference takes the no-value branch; an empty string is
            // sent as a real value.
            if (workflowNodeAnalysisConfiguration.ConfigurationName == null)
            {
                db.AddInParameter(command, "configurationName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "configurationName", DbType.String, workflowNodeAnalysisConfiguration.ConfigurationName);
            }
            // Flags follows the same pattern as the ID above: no value means the parameter is
            // added without one.
            if (!workflowNodeAnalysisConfiguration.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, workflowNodeAnalysisConfiguration.Flags);
            }
            // LocationID is passed directly with no HasValue branch, unlike the neighbouring
            // fields.
            db.AddInParameter(command, "locationID", DbType.Int32, workflowNodeAnalysisConfiguration.LocationID);
            if (workflowNodeAnalysisConfiguration.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, workflowNodeAnalysisConfiguration.CreatedBy);
            }
            // CreatedOn is sent only when it has a value; otherwise the parameter is added empty,
            // and what the procedure does with that is up to the procedure.
            if (!workflowNodeAnalysisConfiguration.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, workflowNodeAnalysisConfiguration.CreatedOn);
            }
            if (workflowNodeAnalysisConfiguration.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, workflowNodeAnalysisConfiguration.LastUpdatedBy);
            }
            // LastUpdatedOn uses the same empty-parameter branch when it has no value.
            if (!workflowNodeAnalysisConfiguration.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, workflowNodeAnalysisConfiguration.LastUpdatedOn);
            }
            return command;
        }

        /// <summary>
        /// To Map Db Parameter And Business Entity Propery.
        /// </summary>
        /// <param name="dbParameter">dbParameter parameter.</param>
        /// <returns>String.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive. For example, a validation message starting
            // with "lastUpdatedBy" maps to "LastUpdatedBy".
            switch (dbParameter)
            {
                case "workflowNodeAnalysisConfigurationID":
                    return "WorkflowNodeAnalysisConfigurationID";
                case "workflowNodeAnalysisID":
                    return "WorkflowNodeAnalysisID";
                case "configurationName":
                    return "ConfigurationName";
                case "flags":
                    return "Flags";
                case "locationID":
                    return "LocationID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                // An unknown name throws ArgumentException with that name as its parameter name,
                // which the repository's handler lets propagate.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
