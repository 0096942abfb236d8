/*
 * Builds the insert command for a job workflow node label and, once the command has run, copies
 * the generated key back onto the label. ConstructInsertCommand adds eleven input parameters and
 * one output parameter for InsertJobWorkflowNodeLabel. SetNewID then reads the output value, so it
 * is only meaningful after execution. The name mapper lets the repository turn the parameter name
 * in a validation error into the label property it came from.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class JobWorkflowNodeLabelInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobWorkflowNodeLabel>
	{
		public JobWorkflowNodeLabelInsertFactory()
		{
		}

		#region IInsertFactory<JobWorkflowNodeLabel> Members

		/// <summary>
		/// Every optional field is tested for null, and both branches add the parameter under the
		/// same name and type, so the command's parameter list is the same whatever the label
		/// holds.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, JobWorkflowNodeLabel jobWorkflowNodeLabel)
		{
			DbCommand command = db.GetStoredProcCommand("InsertJobWorkflowNodeLabel");
			// WorkflowNodeLabelID and LocationID are added without a null test, unlike the other
			// fields.
			db.AddInParameter(command, "workflowNodeLabelID", DbType.Int32, jobWorkflowNodeLabel.WorkflowNodeLabelID);

			if (jobWorkflowNodeLabel.JobWorkflowNodeID == null)
			{
				db.AddInParameter(command, "jobWorkflowNodeID", DbType.Int32, null);
			}
			else
			{
				db.AddInParameter(command, "jobWorkflowNodeID", DbType.Int32, jobWorkflowNodeLabel.JobWorkflowNodeID);
			}

			if (jobWorkflowNodeLabel.LabelTypeID == null)
			{
				db.AddInParameter(command, "labelTypeID", DbType.Int32, null);
			}
			else
			{
				db.AddInParameter(command, "labelTypeID", DbType.Int32, jobWorkflowNodeLabel.LabelTypeID);
			}

			if (jobWorkflowNodeLabel.Line1Text == null)
			{
				db.AddInParameter(command, "line1Text", DbType.String, null);
			}
			else
			{
				db.AddInParameter(command, "line1Text", DbType.String, jobWorkflowNodeLabel.Line1Text);
			}

			if (jobWorkflowNodeLabel.Line2Text == null)
			{
				db.AddInParameter(command, "line2Text", DbType.String, null);
			}
			else
			{
				db.AddInParameter(command, "line2Text", DbType.String, jobWorkflowNodeLabel.Line2Text);
			}

			if (jobWorkflowNodeLabel.Flags == null)
			{
				db.AddInParameter(command, "flags", DbType.Int32, null);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, jobWorkflowNodeLabel.Flags);
			}

			db.AddInParameter(command, "locationID", DbType.Int32, jobWorkflowNodeLabel.LocationID);

			if (jobWorkflowNodeLabel.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, jobWorkflowNodeLabel.CreatedBy);
			}

			if (jobWorkflowNodeLabel.CreatedOn == null)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, jobWorkflowNodeLabel.CreatedOn);
			}

			if (jobWorkflowNodeLabel.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, jobWorkflowNodeLabel.LastUpdatedBy);
			}

			if (jobWorkflowNodeLabel.LastUpdatedOn == null)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, jobWorkflowNodeLabel.LastUpdatedOn);
			}

			// Declared as an output so the procedure can return the new key, which SetNewID reads
			// back.
			db.AddOutParameter(command, "jobWorkflowNodeLabelID", DbType.Int32, jobWorkflowNodeLabel.JobWorkflowNodeLabelID);

			return command;
		}

		/// <summary>
		/// Unboxes the output value straight to Int32, so if the procedure leaves it DBNull the
		/// cast throws InvalidCastException instead of setting the ID. For example, an output of 42
		/// sets JobWorkflowNodeLabelID to 42 on the same object that was passed to the insert.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, JobWorkflowNodeLabel jobWorkflowNodeLabel)
		{
			Int32 newIdValue = (Int32)db.GetParameterValue(command, "JobWorkflowNodeLabelID");
			jobWorkflowNodeLabel.JobWorkflowNodeLabelID = newIdValue;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Covers the output key and all eleven inputs, so any of them named in a validation
		/// message maps to a property; other names throw ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "jobWorkflowNodeLabelID":
					return "JobWorkflowNodeLabelID";
				case "workflowNodeLabelID":
					return "WorkflowNodeLabelID";
				case "jobWorkflowNodeID":
					return "JobWorkflowNodeID";
				case "labelTypeID":
					return "LabelTypeID";
				case "line1Text":
					return "Line1Text";
				case "line2Text":
					return "Line2Text";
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
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
