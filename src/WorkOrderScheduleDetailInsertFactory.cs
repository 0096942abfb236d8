/*
 * Turns a WorkOrderScheduleDetail into the stored procedure call that inserts it, then copies the
 * key the database assigns back onto the entity. ConstructInsertCommand adds one input parameter
 * per property plus an output parameter for the new key. SetNewID must run only after that command
 * has executed, because it reads the output value. MapDbParameterToBusinessEntityProperty turns
 * the procedure's parameter names back into property names, which the repository uses to name the
 * offending property when the database reports a validation error.
 */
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
	/// Holds no state; the repository creates a new instance for each Add call.
	/// </summary>
	internal sealed class WorkOrderScheduleDetailInsertFactory : IInsertFactory<WorkOrderScheduleDetail>
	{
		/// <summary>
		/// Parameter names must match the stored procedure's own names exactly. The entity must not
		/// be null, because every property is read while the command is built. The command is
		/// returned without being run; executing it is left to the caller.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, WorkOrderScheduleDetail workOrderScheduleDetail)
		{
			var command = db.GetStoredProcCommand("InsertWorkOrderScheduleDetail");
            

            // Each nullable or reference property follows this pattern. A null value selects the
            // overload that declares the parameter with only its type and no value, and a non-null
            // value is passed through. Both branches add the parameter, so the procedure receives
            // the same full parameter list whatever the entity holds.
            if (workOrderScheduleDetail.BelongsTo == null)
            {
                db.AddInParameter(command, "belongsTo", DbType.String);
            }
            else
            {                
                db.AddInParameter(command, "belongsTo", DbType.String, workOrderScheduleDetail.BelongsTo);
            }
            

            if (workOrderScheduleDetail.RecordID == null)
            {
                db.AddInParameter(command, "recordID", DbType.String);
            }
            else
            {                
                db.AddInParameter(command, "recordID", DbType.String, workOrderScheduleDetail.RecordID);
            }
            

            
            // IsDisabled, RepetitionTypeID, Active and StartDateTime are passed without a null
            // check, so the procedure gets whatever the entity currently holds, including a
            // default value the caller never set.
            db.AddInParameter(command, "isDisabled", DbType.Boolean, workOrderScheduleDetail.IsDisabled);
            

            if (workOrderScheduleDetail.IsDisabledOn == null)
            {
                db.AddInParameter(command, "isDisabledOn", DbType.DateTime);
            }
            else
            {                
                db.AddInParameter(command, "isDisabledOn", DbType.DateTime, workOrderScheduleDetail.IsDisabledOn);
            }
            

            if (workOrderScheduleDetail.IsDisabledBy == null)
            {
                db.AddInParameter(command, "isDisabledBy", DbType.String);
            }
            else
            {                
                db.AddInParameter(command, "isDisabledBy", DbType.String, workOrderScheduleDetail.IsDisabledBy);
            }
            

            if (workOrderScheduleDetail.TaskCategory == null)
            {
                db.AddInParameter(command, "taskCategory", DbType.String);
            }
            else
            {                
                db.AddInParameter(command, "taskCategory", DbType.String, workOrderScheduleDetail.TaskCategory);
            }
            

            if (workOrderScheduleDetail.Cost == null)
            {
                db.AddInParameter(command, "cost", DbType.Decimal);
            }
            else
            {                
                // Cost is declared only as DbType.Decimal, with no precision or scale set on the
                // parameter here.
                db.AddInParameter(command, "cost", DbType.Decimal, workOrderScheduleDetail.Cost);
            }
            

            if (workOrderScheduleDetail.TaskToPerform == null)
            {
                db.AddInParameter(command, "taskToPerform", DbType.String);
            }
            else
            {                
                db.AddInParameter(command, "taskToPerform", DbType.String, workOrderScheduleDetail.TaskToPerform);
            }
            

            if (workOrderScheduleDetail.Frequency == null)
            {
                db.AddInParameter(command, "frequency", DbType.Int32);
            }
            else
            {                
                db.AddInParameter(command, "frequency", DbType.Int32, workOrderScheduleDetail.Frequency);
            }
            

            if (workOrderScheduleDetail.WarningPeriod == null)
            {
                db.AddInParameter(command, "warningPeriod", DbType.Int32);
            }
            else
            {                
                db.AddInParameter(command, "warningPeriod", DbType.Int32, workOrderScheduleDetail.WarningPeriod);
            }
            

            if (workOrderScheduleDetail.GracePeriod == null)
            {
                db.AddInParameter(command, "gracePeriod", DbType.Int32);
            }
            else
            {                
                db.AddInParameter(command, "gracePeriod", DbType.Int32, workOrderScheduleDetail.GracePeriod);
            }
            

            if (workOrderScheduleDetail.WarningGracePeriod == null)
            {
                db.AddInParameter(command, "warningGracePeriod", DbType.Int32);
            }
            else
            {                
                db.AddInParameter(command, "warningGracePeriod", DbType.Int32, workOrderScheduleDetail.WarningGracePeriod);
            }
            

            // SendWarningEmail goes in as a string rather than a Boolean, so the procedure
            // receives the entity's text unchanged.
            if (workOrderScheduleDetail.SendWarningEmail == null)
            {
                db.AddInParameter(command, "sendWarningEmail", DbType.String);
            }
            else
            {                
                db.AddInParameter(command, "sendWarningEmail", DbType.String, workOrderScheduleDetail.SendWarningEmail);
            }
            

            if (workOrderScheduleDetail.NextEventDate == null)
            {
                db.AddInParameter(command, "nextEventDate", DbType.DateTime);
            }
            else
            {                
                db.AddInParameter(command, "nextEventDate", DbType.DateTime, workOrderScheduleDetail.NextEventDate);
            }
            

            if (workOrderScheduleDetail.RepetitionSetting == null)
            {
                db.AddInParameter(command, "repetitionSetting", DbType.String);
            }
            else
            {                
                db.AddInParameter(command, "repetitionSetting", DbType.String, workOrderScheduleDetail.RepetitionSetting);
            }
            

            if (workOrderScheduleDetail.MaxRuns == null)
            {
                db.AddInParameter(command, "maxRuns", DbType.Int32);
            }
            else
            {                
                db.AddInParameter(command, "maxRuns", DbType.Int32, workOrderScheduleDetail.MaxRuns);
            }
            

            
            db.AddInParameter(command, "repetitionTypeID", DbType.Int32, workOrderScheduleDetail.RepetitionTypeID);
            

            
            db.AddInParameter(command, "active", DbType.Boolean, workOrderScheduleDetail.Active);
            

            if (workOrderScheduleDetail.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {                
                db.AddInParameter(command, "createdBy", DbType.String, workOrderScheduleDetail.CreatedBy);
            }
            

            // The audit fields are taken from the entity as they are; nothing here stamps the
            // current user or time, so a null CreatedOn reaches the procedure without a value.
            if (workOrderScheduleDetail.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {                
                db.AddInParameter(command, "createdOn", DbType.DateTime, workOrderScheduleDetail.CreatedOn);
            }
            

            if (workOrderScheduleDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {                
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, workOrderScheduleDetail.LastUpdatedBy);
            }
            

            if (workOrderScheduleDetail.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {                
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, workOrderScheduleDetail.LastUpdatedOn);
            }
            

            if (workOrderScheduleDetail.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {                
                db.AddInParameter(command, "flags", DbType.Int32, workOrderScheduleDetail.Flags);
            }
            

            if (workOrderScheduleDetail.LastRunAt == null)
            {
                db.AddInParameter(command, "lastRunAt", DbType.DateTime);
            }
            else
            {                
                db.AddInParameter(command, "lastRunAt", DbType.DateTime, workOrderScheduleDetail.LastRunAt);
            }
            

            if (workOrderScheduleDetail.EndDateTime == null)
            {
                db.AddInParameter(command, "endDateTime", DbType.DateTime);
            }
            else
            {                
                db.AddInParameter(command, "endDateTime", DbType.DateTime, workOrderScheduleDetail.EndDateTime);
            }
            

            
            // StartDateTime is the last input and is sent unchecked.
            db.AddInParameter(command, "startDateTime", DbType.DateTime, workOrderScheduleDetail.StartDateTime);
            


            // The new key comes back through this output parameter; 4 is the byte width of an
            // Int32. Without it SetNewID would have nothing to read.
            db.AddOutParameter(command, "workOrderScheduleDetailID", DbType.Int32, 4);


			return command;
		}

		/// <summary>
		/// Call only after the command from ConstructInsertCommand has run, and pass that same
		/// command, because the output parameter holds no value before execution.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, WorkOrderScheduleDetail workOrderScheduleDetail)
		{
			// If the procedure leaves the output parameter as DBNull, this unboxing to int throws
			// InvalidCastException instead of storing zero.
			int workOrderScheduleDetailID = (int)db.GetParameterValue(command, "WorkOrderScheduleDetailID");
			// The key is written onto the same instance the caller passed in, so the caller sees
			// the new ID without any return value.
			workOrderScheduleDetail.WorkOrderScheduleDetailID = workOrderScheduleDetailID;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "workOrderScheduleDetailID": return "WorkOrderScheduleDetailID";
				case "belongsTo": return "BelongsTo";
				case "recordID": return "RecordID";
				case "isDisabled": return "IsDisabled";
				case "isDisabledOn": return "IsDisabledOn";
				case "isDisabledBy": return "IsDisabledBy";
				case "taskCategory": return "TaskCategory";
				case "cost": return "Cost";
				case "taskToPerform": return "TaskToPerform";
				case "frequency": return "Frequency";
				case "warningPeriod": return "WarningPeriod";
				case "gracePeriod": return "GracePeriod";
				case "warningGracePeriod": return "WarningGracePeriod";
				case "sendWarningEmail": return "SendWarningEmail";
				case "nextEventDate": return "NextEventDate";
				case "repetitionSetting": return "RepetitionSetting";
				case "maxRuns": return "MaxRuns";
				case "repetitionTypeID": return "RepetitionTypeID";
				case "active": return "Active";
				case "createdBy": return "CreatedBy";
				case "createdOn": return "CreatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "flags": return "Flags";
				case "lastRunAt": return "LastRunAt";
				case "endDateTime": return "EndDateTime";
				case "startDateTime": return "StartDateTime";
				default:
					// An unmatched name raises ArgumentException with ParamName set to that name.
					// When this is called from the repository's error handler, that exception
					// propagates in place of the validation exception being built.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}

		}
	}
}
