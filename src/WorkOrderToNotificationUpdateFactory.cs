/*
 * Builds the UpdateWorkOrderToNotification command from an entity for the repository's Save, and
 * maps parameter names from validation errors back to property names. It sends the same fields as
 * the insert factory, but the ID is an input rather than an output, so nothing is read back after
 * the command runs.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class WorkOrderToNotificationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkOrderToNotification>
	{
		public WorkOrderToNotificationUpdateFactory()
		{
		}
		
		public DbCommand ConstructUpdateCommand(Database db, WorkOrderToNotification workOrderToNotification)
		{
			DbCommand updateCommand = db.GetStoredProcCommand("UpdateWorkOrderToNotification");
			
			// The ID is sent without a null check, unlike most fields below.
			db.AddInParameter(updateCommand, "workOrderToNotificationID", System.Data.DbType.Int32, workOrderToNotification.WorkOrderToNotificationID);
			
			// Only a null reference takes the no-value overload. An empty BelongsTo string is
			// still sent as an empty value.
			if (workOrderToNotification.BelongsTo == null)
			db.AddInParameter(updateCommand, "belongsTo", System.Data.DbType.String);
			else
			db.AddInParameter(updateCommand, "belongsTo", System.Data.DbType.String, workOrderToNotification.BelongsTo);
			
			if (workOrderToNotification.RecordID == null)
			db.AddInParameter(updateCommand, "recordID", System.Data.DbType.String);
			else
			db.AddInParameter(updateCommand, "recordID", System.Data.DbType.String, workOrderToNotification.RecordID);
			
			// StatusID and Active are passed directly with no branch, whatever they hold.
			db.AddInParameter(updateCommand, "statusID", System.Data.DbType.Int32, workOrderToNotification.StatusID);
			
			if (workOrderToNotification.Detail == null)
			db.AddInParameter(updateCommand, "detail", System.Data.DbType.String);
			else
			db.AddInParameter(updateCommand, "detail", System.Data.DbType.String, workOrderToNotification.Detail);
			
			// A nullable field without a value uses the overload that sets nothing from the
			// entity, the same treatment a null string gets.
			if (workOrderToNotification.Flags.HasValue == false)
			db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32);
			else
			db.AddInParameter(updateCommand, "flags", System.Data.DbType.Int32, workOrderToNotification.Flags);
			
			if (workOrderToNotification.CreatedBy == null)
			db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String);
			else
			db.AddInParameter(updateCommand, "createdBy", System.Data.DbType.String, workOrderToNotification.CreatedBy);
			
			if (workOrderToNotification.CreatedOn.HasValue == false)
			db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime);
			else
			db.AddInParameter(updateCommand, "createdOn", System.Data.DbType.DateTime, workOrderToNotification.CreatedOn);
			
			if (workOrderToNotification.LastUpdatedBy == null)
			db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String);
			else
			db.AddInParameter(updateCommand, "lastUpdatedBy", System.Data.DbType.String, workOrderToNotification.LastUpdatedBy);
			
			if (workOrderToNotification.LastUpdatedOn.HasValue == false)
			db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
			db.AddInParameter(updateCommand, "lastUpdatedOn", System.Data.DbType.DateTime, workOrderToNotification.LastUpdatedOn);
			
			db.AddInParameter(updateCommand, "active", System.Data.DbType.Boolean, workOrderToNotification.Active);
			
			return updateCommand;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The accepted names match the parameters added above exactly and case-sensitively.
			// Anything else throws ArgumentException, with the resource message and the name as
			// the parameter argument.
			switch(dbParameter)
			{
				case "workOrderToNotificationID":
				return "WorkOrderToNotificationID";
				case "belongsTo":
				return "BelongsTo";
				case "recordID":
				return "RecordID";
				case "statusID":
				return "StatusID";
				case "detail":
				return "Detail";
				case "flags":
				return "Flags";
				case "createdBy":
				return "CreatedBy";
				case "createdOn":
				return "CreatedOn";
				case "lastUpdatedBy":
				return "LastUpdatedBy";
				case "lastUpdatedOn":
				return "LastUpdatedOn";
				case "active":
				return "Active";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
