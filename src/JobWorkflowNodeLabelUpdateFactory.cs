/*
 * Builds the UpdateJobWorkflowNodeLabel command that writes every column of an existing label, and
 * maps the procedure's parameter names back to property names for error reporting. The parameters
 * match the insert command, except that jobWorkflowNodeLabelID is an input identifying the row to
 * change, and no key is read back afterward.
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
	/// <summary>
	/// Has no fields, so an instance carries no state; the repository creates a new one for each
	/// Save.
	/// </summary>
	internal class JobWorkflowNodeLabelUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobWorkflowNodeLabel>
	{
		public JobWorkflowNodeLabelUpdateFactory()
		{
		}

		#region IUpdateFactory<JobWorkflowNodeLabel> Members

		/// <summary>
		/// Sends the key plus all eleven fields on every call, so the procedure receives the whole
		/// label, not just the changed fields.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, JobWorkflowNodeLabel jobWorkflowNodeLabel)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateJobWorkflowNodeLabel");
			// The key comes first and is an input here, whereas the insert command declares it as
			// an output.
			db.AddInParameter(command, "jobWorkflowNodeLabelID", DbType.Int32, jobWorkflowNodeLabel.JobWorkflowNodeLabelID);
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
			// LocationID is added without a null test, as in the insert factory; each of the other
			// optional fields goes through one.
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
			return command;
		}
		#endregion
		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Same table as the insert factory's mapper. It is consulted when the procedure raises a
		/// validation error naming one of these parameters, and any other name throws
		/// ArgumentException.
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
