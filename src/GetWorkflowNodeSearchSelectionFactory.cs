/*
 * Builds the GetWorkflowNodeSearch stored-procedure command from a GetWorkflowNodeSearchIdentity
 * and maps each of its parameter names back to the identity's property name.
 * WorkflowNodeRepository uses the command to run the search. It uses the mapping to turn a
 * database validation error, whose message begins with a parameter name followed by a colon, into
 * an exception that names the property.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess 
{
	internal sealed class GetWorkflowNodeSearchSelectionFactory : ISelectionFactory<GetWorkflowNodeSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetWorkflowNodeSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetWorkflowNodeSearch");
			
			// All twelve criteria are added even when they are null, so the procedure always
			// receives the full set. Unlike the insert factory there is no branch on null; each
			// nullable value is passed through as it is.
			db.AddInParameter(dbCommand, "workflowNodeID", System.Data.DbType.Int32, domainObject.WorkflowNodeID);
			db.AddInParameter(dbCommand, "workflowNodeName", System.Data.DbType.String, domainObject.WorkflowNodeName);
			db.AddInParameter(dbCommand, "parentWorkflowNodeID", System.Data.DbType.Int32, domainObject.ParentWorkflowNodeID);
			db.AddInParameter(dbCommand, "workflowID", System.Data.DbType.Int32, domainObject.WorkflowID);
			db.AddInParameter(dbCommand, "sampleType", System.Data.DbType.String, domainObject.SampleType);
			db.AddInParameter(dbCommand, "flowName", System.Data.DbType.String, domainObject.FlowName);
			db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "flagsOperator", System.Data.DbType.Int32, domainObject.FlagsOperator);
			db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
			// This code does not range-check currentPage or pageSize and does not inspect sortBy;
			// they are sent as ordinary parameters.
			db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			
			return dbCommand;
		}
		
		/// <summary>
		/// The keys are the exact camel-case names used above. The lookup is case-sensitive, so a
		/// name in any other case falls to the default branch and throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "workflowNodeID":
					return "WorkflowNodeID";
				case "workflowNodeName":
					return "WorkflowNodeName";
				case "parentWorkflowNodeID":
					return "ParentWorkflowNodeID";
				case "workflowID":
					return "WorkflowID";
				case "sampleType":
					return "SampleType";
				case "flowName":
					return "FlowName";
				case "flags":
					return "Flags";
				case "flagsOperator":
					return "FlagsOperator";
				case "locationID":
					return "LocationID";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
