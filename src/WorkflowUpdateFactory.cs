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
    /// This factory constructs an Update command for an object of type 'Workflow'.
    /// </summary>
    internal class WorkflowUpdateFactory : IUpdateFactory<Workflow>, IDbToBusinessEntityNameMapper
    {
				#region Construction
				
        /// <summary>
        /// This constructor is used to initialize the new factory.
        /// </summary>
        public WorkflowUpdateFactory()
        {
        }

				#endregion
				
				#region IUpdateFactory<Workflow> Members

        /// <summary>
        /// This method constructs an 'Update' command for a Workflow.
        /// </summary>
        /// <param name="db">The factory that can be used to create a new DbCommand.</param>
        /// <param name="workflow">Identifies the Workflow that is to be updated.</param>
        /// <returns>The constructed update command for the Workflow.</returns>
        public DbCommand ConstructUpdateCommand(Database db, Workflow workflow)
        {
            DbCommand command;
            // Parameters are added in the same order as in the insert factory, with the key
            // parameter first as an input parameter rather than as an output.
            command = db.GetStoredProcCommand("UpdateWorkflow");

            // WorkflowID has no null check; the entity's current ID identifies the row to update.
            db.AddInParameter(command, "workflowID", DbType.Int32, workflow.WorkflowID);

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

            // LocationID is passed as-is with no null branch, the same as in the insert factory.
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

            return command;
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
            // This mapping must list the same lower-case names as the parameters added above, so
            // that a state 1 error from UpdateWorkflow can be mapped to a property.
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
