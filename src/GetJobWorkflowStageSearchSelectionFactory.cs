/*
 * Builds the command for the GetJobWorkflowStageSearch stored procedure from a
 * GetJobWorkflowStageSearchIdentity, adding one input parameter per identity property.
 * MapDbParameterToBusinessEntityProperty translates those parameter names back to property names,
 * which the repository uses when it turns a validation error raised by the procedure into an
 * exception naming a property.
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
	/// <summary>
	/// Description:	This class is responsible for creating a dynamic 
	/// DbCommand around a stored procedure to execute
	/// the search on JobWorkflowStage.. Common parameters included
	/// currentPage, pageSize, and sortBy.
	/// </summary>
	internal sealed class GetJobWorkflowStageSearchSelectionFactory : ISelectionFactory<GetJobWorkflowStageSearchIdentity>
	{
		public DbCommand ConstructSelectCommand(Database db, GetJobWorkflowStageSearchIdentity domainObject)
		{
			// Create a command around the stored procedure call
			DbCommand cmd = db.GetStoredProcCommand("GetJobWorkflowStageSearch");

			// Each nullable value is passed straight through, so an unset filter reaches the
			// procedure as a parameter with no value rather than being left out.
			db.AddInParameter(cmd, "jobWorkflowStageID", DbType.Int32, domainObject.JobWorkflowStageID);
			db.AddInParameter(cmd, "workflowStageID", DbType.Int32, domainObject.WorkflowStageID);
			db.AddInParameter(cmd, "workflowID", DbType.Int32, domainObject.WorkflowID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "stage", DbType.Int32, domainObject.Stage);
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			// sortBy is the only string parameter; it is forwarded as given.
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Names are matched exactly and with their case, so "Stage" would not match "stage"
			// and would fall through to the ArgumentException.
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
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
			}


		}
	}
}
