/*
 * Builds the InsertWorkOrderToNotification command from an entity and writes the generated ID back
 * onto that entity. The repository's Add passes this factory to the base Add. The ID comes back
 * through an output parameter, so SetNewID only has a value to read once the command has executed.
 * The mapper turns a parameter name from a validation error into the entity property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WorkOrderToNotificationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkOrderToNotification>
	{
		public WorkOrderToNotificationInsertFactory()
		{}
		
		public DbCommand ConstructInsertCommand(Database db, WorkOrderToNotification workOrderToNotification)
		{
			DbCommand insertCommand = db.GetStoredProcCommand("InsertWorkOrderToNotification");
			
			// A null reference or a nullable with no value is added with the overload that takes
			// no value, so nothing from the entity is set. A field that has a value uses the
			// overload that supplies it.
			if (workOrderToNotification.BelongsTo == null)
			db.AddInParameter(insertCommand, "belongsTo", System.Data.DbType.String);
			else
			db.AddInParameter(insertCommand, "belongsTo", System.Data.DbType.String, workOrderToNotification.BelongsTo);
			
			if (workOrderToNotification.RecordID == null)
			db.AddInParameter(insertCommand, "recordID", System.Data.DbType.String);
			else
			db.AddInParameter(insertCommand, "recordID", System.Data.DbType.String, workOrderToNotification.RecordID);
			
			// StatusID and Active get no null branch and are passed directly, whatever they hold.
			db.AddInParameter(insertCommand, "statusID", System.Data.DbType.Int32, workOrderToNotification.StatusID);
			
			if (workOrderToNotification.Detail == null)
			db.AddInParameter(insertCommand, "detail", System.Data.DbType.String);
			else
			db.AddInParameter(insertCommand, "detail", System.Data.DbType.String, workOrderToNotification.Detail);
			
			if (workOrderToNotification.Flags.HasValue == false)
			db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32);
			else
			db.AddInParameter(insertCommand, "flags", System.Data.DbType.Int32, workOrderToNotification.Flags);
			
			if (workOrderToNotification.CreatedBy == null)
			db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String);
			else
			db.AddInParameter(insertCommand, "createdBy", System.Data.DbType.String, workOrderToNotification.CreatedBy);
			
			if (workOrderToNotification.CreatedOn.HasValue == false)
			db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime);
			else
			db.AddInParameter(insertCommand, "createdOn", System.Data.DbType.DateTime, workOrderToNotification.CreatedOn);
			
			if (workOrderToNotification.LastUpdatedBy == null)
			db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String);
			else
			db.AddInParameter(insertCommand, "lastUpdatedBy", System.Data.DbType.String, workOrderToNotification.LastUpdatedBy);
			
			if (workOrderToNotification.LastUpdatedOn.HasValue == false)
			db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
			db.AddInParameter(insertCommand, "lastUpdatedOn", System.Data.DbType.DateTime, workOrderToNotification.LastUpdatedOn);
			
			db.AddInParameter(insertCommand, "active", System.Data.DbType.Boolean, workOrderToNotification.Active);
			
			// The new key returns through this output parameter. Size 4 is the byte width of an
			// Int32.
			db.AddOutParameter(insertCommand, "workOrderToNotificationID", System.Data.DbType.Int32, 4);
			
			return insertCommand;
		}
		
		public void SetNewID(Database db, DbCommand command, WorkOrderToNotification workOrderToNotification)
		{
			// The cast to int throws InvalidCastException if the output parameter comes back as
			// DBNull.
			int tmpWorkOrderToNotificationID = (int)db.GetParameterValue(command, "WorkOrderToNotificationID");
			workOrderToNotification.WorkOrderToNotificationID = tmpWorkOrderToNotificationID;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers every parameter added above, including the output ID, in the lower camel case
			// used for the command. Names are matched case-sensitively.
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
