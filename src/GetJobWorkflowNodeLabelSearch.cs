/*
 * Supports the paged label search. A row factory turns each returned row into a
 * JobWorkflowNodeLabel, an identity object carries the seven search arguments, and a selection
 * factory turns that identity into a call to the GetJobWorkflowNodeLabelSearch stored procedure.
 * The repository builds the identity from its method arguments and hands the selection factory and
 * row factory to Find. On a SqlException it uses the selection factory's name mapper to turn a
 * procedure parameter name into a property name. The row factory is also used for the custom-ID
 * label query, so its column list has to fit both result sets.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobWorkflowNodeLabelSearchFactory : IDomainObjectFactory<JobWorkflowNodeLabel>
	{

		#region IDomainObjectFactory<JobWorkflowNodeLabel> Members

		/// <summary>
		/// Reads the current row without advancing the reader. RCount, the two label IDs and
		/// LocationID use the guarded style and keep the new object's defaults on DBNull, while the
		/// other columns become null on DBNull.
		/// </summary>
		public JobWorkflowNodeLabel Construct(IDataReader reader)
		{
			JobWorkflowNodeLabel jobWorkflowNodeLabel = new JobWorkflowNodeLabel();


			#region RCount
			// RCount is copied onto each label object like any other column; the factory keeps no
			// separate total.
			int rCountOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountOrdinal))
			{
				jobWorkflowNodeLabel.RCount = reader.GetInt32(rCountOrdinal);
			}
			#endregion

			#region JobWorkflowNodeLabelID
			int jobWorkflowNodeLabelIDOrdinal = reader.GetOrdinal("JobWorkflowNodeLabelID");
			if (!reader.IsDBNull(jobWorkflowNodeLabelIDOrdinal))
			{
				jobWorkflowNodeLabel.JobWorkflowNodeLabelID = reader.GetInt32(jobWorkflowNodeLabelIDOrdinal);
			}
			#endregion

			#region WorkflowNodeLabelID
			int workflowNodeLabelIDOrdinal = reader.GetOrdinal("WorkflowNodeLabelID");
			if (!reader.IsDBNull(workflowNodeLabelIDOrdinal))
			{
				jobWorkflowNodeLabel.WorkflowNodeLabelID = reader.GetInt32(workflowNodeLabelIDOrdinal);
			}
			#endregion

			#region JobWorkflowNodeID
			// JobWorkflowNodeID is nullable on the label, so unlike the ID columns above, a DBNull
			// here yields null.
			jobWorkflowNodeLabel.JobWorkflowNodeID = (reader.GetOrdinal("JobWorkflowNodeID") == -1) ? null : (Convert.IsDBNull(reader["JobWorkflowNodeID"])) ? null : reader.GetInt32(reader.GetOrdinal("JobWorkflowNodeID"));
			#endregion

			#region LabelTypeID
			jobWorkflowNodeLabel.LabelTypeID = (reader.GetOrdinal("LabelTypeID") == -1) ? null : (Convert.IsDBNull(reader["LabelTypeID"])) ? null : reader.GetInt32(reader.GetOrdinal("LabelTypeID"));
			#endregion

			#region Line1Text
			jobWorkflowNodeLabel.Line1Text = (reader.GetOrdinal("Line1Text") == -1) ? null : (Convert.IsDBNull(reader["Line1Text"])) ? null : reader.GetString(reader.GetOrdinal("Line1Text"));
			#endregion

			#region Line2Text
			jobWorkflowNodeLabel.Line2Text = (reader.GetOrdinal("Line2Text") == -1) ? null : (Convert.IsDBNull(reader["Line2Text"])) ? null : reader.GetString(reader.GetOrdinal("Line2Text"));
			#endregion

			#region Flags
			jobWorkflowNodeLabel.Flags = (reader.GetOrdinal("Flags") == -1) ? null : (Convert.IsDBNull(reader["Flags"])) ? null : reader.GetInt32(reader.GetOrdinal("Flags"));
			#endregion

			#region LocationID
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				jobWorkflowNodeLabel.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			#endregion

			#region CreatedBy
			jobWorkflowNodeLabel.CreatedBy = (reader.GetOrdinal("CreatedBy") == -1) ? null : (Convert.IsDBNull(reader["CreatedBy"])) ? null : reader.GetString(reader.GetOrdinal("CreatedBy"));
			#endregion

			#region CreatedOn
			jobWorkflowNodeLabel.CreatedOn = (reader.GetOrdinal("CreatedOn") == -1) ? null : (Convert.IsDBNull(reader["CreatedOn"])) ? null : reader.GetDateTime(reader.GetOrdinal("CreatedOn"));
			#endregion

			#region LastUpdatedBy
			jobWorkflowNodeLabel.LastUpdatedBy = (reader.GetOrdinal("LastUpdatedBy") == -1) ? null : (Convert.IsDBNull(reader["LastUpdatedBy"])) ? null : reader.GetString(reader.GetOrdinal("LastUpdatedBy"));
			#endregion

			#region LastUpdatedOn
			jobWorkflowNodeLabel.LastUpdatedOn = (reader.GetOrdinal("LastUpdatedOn") == -1) ? null : (Convert.IsDBNull(reader["LastUpdatedOn"])) ? null : reader.GetDateTime(reader.GetOrdinal("LastUpdatedOn"));
			#endregion

			return jobWorkflowNodeLabel;
		}

		#endregion
	}


	/// <summary>
	/// Plain holder for the search arguments. Every value may be null, and none is checked or
	/// defaulted here, so they reach the stored procedure exactly as given.
	/// </summary>
	internal class GetJobWorkflowNodeLabelSearchIdentity
	{
		public GetJobWorkflowNodeLabelSearchIdentity(Nullable<int> workflowNodeLabelID, Nullable<int> jobWorkflowNodeID, Nullable<int> labelTypeID, Nullable<int> locationID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
		{
			this.WorkflowNodeLabelID = workflowNodeLabelID;
			this.JobWorkflowNodeID = jobWorkflowNodeID;
			this.LabelTypeID = labelTypeID;
			this.LocationID = locationID;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}


		public Nullable<int> WorkflowNodeLabelID { get; set; }
		public Nullable<int> JobWorkflowNodeID { get; set; }
		public Nullable<int> LabelTypeID { get; set; }
		public Nullable<int> LocationID { get; set; }
		public Nullable<int> CurrentPage { get; set; }
		public Nullable<int> PageSize { get; set; }
		public string SortBy { get; set; }
	}

	/// <summary>
	/// Builds the search command and maps its parameter names back to property names for error
	/// reporting.
	/// </summary>
	internal sealed class GetJobWorkflowNodeLabelSearchSelectionFactory : ISelectionFactory<GetJobWorkflowNodeLabelSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetJobWorkflowNodeLabelSearchSelectionFactory()
		{
		}

		#region Select

		/// <summary>
		/// Adds one input parameter per identity property, each under the lower-camel name the
		/// mapper below expects. Each is typed Int32 except sortBy, which is sent as a string.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetJobWorkflowNodeLabelSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetJobWorkflowNodeLabelSearch");
			db.AddInParameter(command, "workflowNodeLabelID", DbType.Int32, domainObject.WorkflowNodeLabelID);
			db.AddInParameter(command, "jobWorkflowNodeID", DbType.Int32, domainObject.JobWorkflowNodeID);
			db.AddInParameter(command, "labelTypeID", DbType.Int32, domainObject.LabelTypeID);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Used by the repository's SqlException handling: the name before the colon in a
		/// validation message is looked up here, so the case labels must match the procedure's
		/// parameter names exactly, including case. An unknown name throws ArgumentException, which
		/// then escapes in place of the validation error.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "workflowNodeLabelID":
					return "WorkflowNodeLabelID";
				case "jobWorkflowNodeID":
					return "JobWorkflowNodeID";
				case "labelTypeID":
					return "LabelTypeID";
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

		#endregion
	}
}
