/*
 * Builds the InsertJobWorkflowStage stored procedure command from a JobWorkflowStage and, after
 * execution, copies the key the procedure returns back into the entity. Required fields are added
 * directly; optional fields are added without a value when the property is null or has no value.
 * The procedure reports the new key through an output parameter that SetNewID reads.
 * MapDbParameterToBusinessEntityProperty turns parameter names back into property names when the
 * repository reports a validation error.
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
	internal sealed class JobWorkflowStageInsertFactory : IInsertFactory<JobWorkflowStage>
	{
		public DbCommand ConstructInsertCommand(Database db, JobWorkflowStage jobWorkflowStage)
		{
			// Create a command around the stored procedure call.
			DbCommand cmd = db.GetStoredProcCommand("InsertJobWorkflowStage");

			// These four values are added without a null check, so whatever the entity holds is
			// sent as is.
			db.AddInParameter(cmd, "workflowStageID", DbType.Int32, jobWorkflowStage.WorkflowStageID);
			db.AddInParameter(cmd, "workflowID", DbType.Int32, jobWorkflowStage.WorkflowID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, jobWorkflowStage.LocationID);
			db.AddInParameter(cmd, "stage", DbType.Int32, jobWorkflowStage.Stage);
			// For a null string the overload without a value is used, so the parameter is still
			// declared but no value is set.
			if (jobWorkflowStage.Description == null)
				db.AddInParameter(cmd, "description", DbType.String);
			else
				db.AddInParameter(cmd, "description", DbType.String, jobWorkflowStage.Description);

			// Nullable numbers and dates use HasValue for the same purpose as the string checks:
			// the parameter is always present, and it carries a value only when one is set.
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

			if (!jobWorkflowStage.LastUpdatedOn.HasValue)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, jobWorkflowStage.LastUpdatedOn);
			// Declares the output parameter through which the procedure returns the new row's key;
			// SetNewID reads it after the command has run.
			db.AddOutParameter(cmd, "jobWorkflowStageID", DbType.Int32, jobWorkflowStage.JobWorkflowStageID);
			return cmd;
		}

		/// <summary>
		/// Must be called only after the insert command has executed, because the output parameter
		/// has no value until then.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, JobWorkflowStage jobWorkflowStage)
		{
			// The direct int cast assumes the procedure set the output; a DBNull value would throw
			// InvalidCastException.
			int jobWorkflowStageID = (int)db.GetParameterValue(command, "JobWorkflowStageID");
			jobWorkflowStage.JobWorkflowStageID = jobWorkflowStageID;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The mapping covers the output key as well as every input parameter; any other name
			// throws ArgumentException.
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
