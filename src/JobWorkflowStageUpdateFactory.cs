/*
 * Builds the UpdateJobWorkflowStage stored procedure command from a JobWorkflowStage entity. The
 * key and the required fields are sent directly, while each optional field is declared without a
 * value when the property is null or has no value, so the procedure always receives the full
 * parameter list. MapDbParameterToBusinessEntityProperty maps the procedure's parameter names back
 * to entity property names so the repository can report validation errors raised by the procedure
 * against the right property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class JobWorkflowStageUpdateFactory : IUpdateFactory<JobWorkflowStage>
	{
		public DbCommand ConstructUpdateCommand(Database db, JobWorkflowStage jobWorkflowStage)
		{
			// Create a command around the stored procedure call.
			DbCommand cmd = db.GetStoredProcCommand("UpdateJobWorkflowStage");

			// The key goes in as an input, so the entity must already hold the JobWorkflowStageID
			// of the row to update.
			db.AddInParameter(cmd, "jobWorkflowStageID", DbType.Int32, jobWorkflowStage.JobWorkflowStageID);
			db.AddInParameter(cmd, "workflowStageID", DbType.Int32, jobWorkflowStage.WorkflowStageID);
			db.AddInParameter(cmd, "workflowID", DbType.Int32, jobWorkflowStage.WorkflowID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, jobWorkflowStage.LocationID);
			db.AddInParameter(cmd, "stage", DbType.Int32, jobWorkflowStage.Stage);
			// A null string is declared with the overload that sets no value, keeping the
			// parameter in the command either way.
			if (jobWorkflowStage.Description == null)
				db.AddInParameter(cmd, "description", DbType.String);
			else
				db.AddInParameter(cmd, "description", DbType.String, jobWorkflowStage.Description);

			// Nullable values are tested with HasValue; only a set value is passed.
			if (!jobWorkflowStage.ETA.HasValue)
				db.AddInParameter(cmd, "eTA", DbType.Int32);
			else
				db.AddInParameter(cmd, "eTA", DbType.Int32, jobWorkflowStage.ETA);

			if (!jobWorkflowStage.ClientETA.HasValue)
				db.AddInParameter(cmd, "clientETA", DbType.Int32);
			else
				db.AddInParameter(cmd, "clientETA", DbType.Int32, jobWorkflowStage.ClientETA);

			if (!jobWorkflowStage.Flags.HasValue)
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32, jobWorkflowStage.Flags);

			if (jobWorkflowStage.ApprovedBy == null)
				db.AddInParameter(cmd, "approvedBy", DbType.String);
			else
				db.AddInParameter(cmd, "approvedBy", DbType.String, jobWorkflowStage.ApprovedBy);

			if (!jobWorkflowStage.ApprovedOn.HasValue)
				db.AddInParameter(cmd, "approvedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "approvedOn", DbType.DateTime, jobWorkflowStage.ApprovedOn);

			if (jobWorkflowStage.ClientApprovedBy == null)
				db.AddInParameter(cmd, "clientApprovedBy", DbType.String);
			else
				db.AddInParameter(cmd, "clientApprovedBy", DbType.String, jobWorkflowStage.ClientApprovedBy);

			if (!jobWorkflowStage.ClientApprovedOn.HasValue)
				db.AddInParameter(cmd, "clientApprovedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "clientApprovedOn", DbType.DateTime, jobWorkflowStage.ClientApprovedOn);

			if (jobWorkflowStage.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", DbType.String);
			else
				db.AddInParameter(cmd, "createdBy", DbType.String, jobWorkflowStage.CreatedBy);

			if (!jobWorkflowStage.CreatedOn.HasValue)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, jobWorkflowStage.CreatedOn);

			if (jobWorkflowStage.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, jobWorkflowStage.LastUpdatedBy);

			// The audit fields are sent exactly as held, so the entity's LastUpdatedBy and
			// LastUpdatedOn must be set before saving if they are to change.
			if (!jobWorkflowStage.LastUpdatedOn.HasValue)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, jobWorkflowStage.LastUpdatedOn);

			// Unlike the insert command, no output parameter is added, so nothing is read back
			// after execution.
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The keys are the exact parameter names used above; a name outside this list makes
			// the method throw ArgumentException instead of returning a property name.
			switch(dbParameter)
			{
				case "jobWorkflowStageID":
					return "JobWorkflowStageID";
				case "workflowStageID":
					return "WorkflowStageID";
				case "workflowID":
					return "WorkflowID";
				case "locationID":
					return "LocationID";
				case "stage":
					return "Stage";
				case "description":
					return "Description";
				case "eTA":
					return "ETA";
				case "clientETA":
					return "ClientETA";
				case "flags":
					return "Flags";
				case "approvedBy":
					return "ApprovedBy";
				case "approvedOn":
					return "ApprovedOn";
				case "clientApprovedBy":
					return "ClientApprovedBy";
				case "clientApprovedOn":
					return "ClientApprovedOn";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
			}


		}
	}
}
