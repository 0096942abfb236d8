using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This factory constructs an Insert command for an object of type 'Workflow'.
    /// </summary>
    internal sealed class WorkflowInsertFactory : IInsertFactory<Workflow>, IDbToBusinessEntityNameMapper
    {
				#region Construction
				
        /// <summary>
        /// This constructor is used to initialize the new factory.
        /// </summary>
        public WorkflowInsertFactory()
        {
        }

				#endregion

        #region IInsertFactory<Workflow> Members

        /// <summary>
        /// This method constructs an 'Insert' command for the given Workflow.
        /// </summary>
        /// <param name="db">The factory that can be used to create a new DbCommand.</param>
				/// <param name="workflow">The Workflow that is to be inserted.</param>
        /// <returns>The constructed insert command for the given Workflow.</returns>
        public DbCommand ConstructInsertCommand(Database db, Workflow workflow)
        {
            DbCommand command;
            // Each optional property is added either with a value or without one, so the procedure
            // always receives the same set of parameters whether the property is null or set.
            command = db.GetStoredProcCommand("InsertWorkflow");

            // The two-argument overload leaves the value unset, so a null property reaches the
            // procedure as no value at all rather than as an empty string or zero.
            if (workflow.WorkflowName == null)
            {
                db.AddInParameter(command, "workflowName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "workflowName", DbType.String, workflow.WorkflowName);
            }

            if (workflow.ClientID == null)
            {
                db.AddInParameter(command, "clientID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "clientID", DbType.Int32, workflow.ClientID);
            }

            if (workflow.ProgramName == null)
            {
                db.AddInParameter(command, "programName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "programName", DbType.String, workflow.ProgramName);
            }

            if (workflow.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, workflow.Flags);
            }

            // LocationID is always passed with its value and has no null branch, unlike the other
            // properties.
            db.AddInParameter(command, "locationID", DbType.Int32, workflow.LocationID);

            if (workflow.ApprovedBy == null)
            {
                db.AddInParameter(command, "approvedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "approvedBy", DbType.String, workflow.ApprovedBy);
            }

            if (workflow.ApprovedOn == null)
            {
                db.AddInParameter(command, "approvedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "approvedOn", DbType.DateTime, workflow.ApprovedOn);
            }

            if (workflow.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, workflow.CreatedBy);
            }

            if (workflow.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, workflow.CreatedOn);
            }

            if (workflow.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, workflow.LastUpdatedBy);
            }

            if (workflow.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, workflow.LastUpdatedOn);
            }

            // The output parameter is added last with DbType.Int32. Its value is whatever the
            // procedure writes back, and SetNewID reads it after the command has run.
            db.AddOutParameter(command, "workflowID", DbType.Int32, workflow.WorkflowID);

            return command;
        }

        /// <summary>
        /// This method retrieves the new WorkflowID and sets it onto the given Workflow instance.
        /// </summary>
        /// <param name="db">The factory that can be used to retrieve the out parameters from an executed command.</param>
        /// <param name="command">The command that has been executed.</param>
        /// <param name="workflow">The Workflow instance to update with a new ID.</param>
        public void SetNewID(Database db, DbCommand command, Workflow workflow)
        {
            // The cast to int throws if the procedure leaves the output parameter as DBNull, so
            // the procedure must always assign a new ID. The name here is "WorkflowID", while the
            // parameter was added as "workflowID".
            int newID = (int) db.GetParameterValue(command, "WorkflowID");
            workflow.WorkflowID = newID;
        }

        #endregion
        
        #region IDbToBusinessEntityNameMapper Members  

        /// <summary>
        /// This method maps the givens stored procedure parameter to the corresponding name of a property in the Workflow business entity.
        /// </summary>
				/// <param name="dbParameter">The name of the stored procedure parameter to determine the corresponding name of a business entity property for.</param>
        /// <returns>The name of the property in the Workflow business entity that is mapped to the given stored procedure parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The lower-case keys are the stored procedure parameter names added above. A
            // validation error from InsertWorkflow whose prefix is not listed here throws
            // ArgumentException instead of becoming a validation exception.
            switch (dbParameter)
            {
                case "workflowID":
                    return "WorkflowID";
                case "workflowName":
                    return "WorkflowName";
                case "clientID":
                    return "ClientID";
                case "programName":
                    return "ProgramName";
                case "flags":
                    return "Flags";
                case "locationID":
                    return "LocationID";
                case "approvedBy":
                    return "ApprovedBy";
                case "approvedOn":
                    return "ApprovedOn";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
	
        #endregion
    }
}
