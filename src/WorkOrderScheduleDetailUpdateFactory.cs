/*
 * Turns an existing WorkOrderScheduleDetail into the stored procedure call that overwrites its
 * stored row. ConstructUpdateCommand sends the key first, then one input parameter per property,
 * and declares no output parameter because the key already exists.
 * MapDbParameterToBusinessEntityProperty turns the procedure's parameter names back into property
 * names, so the repository can name the offending property when the database reports a validation
 * error. The parameter list and the mapping mirror the insert factory's, so adding a column means
 * changing both factories.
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
    /// Holds no state; the repository creates a new instance for each Save call.
    /// </summary>
    internal class WorkOrderScheduleDetailUpdateFactory : IUpdateFactory<WorkOrderScheduleDetail>
	{		
		/// <summary>
		/// The entity must be non-null and must carry the key of the row to change. The key is not
		/// validated here, so whatever value it holds is sent, and that value decides which row the
		/// procedure targets.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, WorkOrderScheduleDetail workOrderScheduleDetail)
		{
			var command = db.GetStoredProcCommand("UpdateWorkOrderScheduleDetail");
            
            
            // The key is sent without a null check. No output parameter is declared, because the
            // update leaves the ID unchanged and nothing is read back.
            db.AddInParameter(command, "workOrderScheduleDetailID", DbType.Int32, workOrderScheduleDetail.WorkOrderScheduleDetailID);
            

            // Each nullable or reference property follows this pattern. A null value selects the
            // overload that declares the parameter with only its type, and a non-null value is
            // passed through. Either branch adds the parameter, so the procedure receives the same
            // full list whatever the entity holds.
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
            

            
            // IsDisabled, RepetitionTypeID, Active and StartDateTime skip the null check and
            // always send the entity's current value, including a default one.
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
            

            // SendWarningEmail is sent as text, not as a Boolean, so the procedure receives the
            // entity's string unchanged.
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
            

            // CreatedBy and CreatedOn are sent on every update like any other field. The procedure
            // gets whatever the entity holds now, including null, so an entity built from scratch
            // rather than loaded carries no original creation values.
            if (workOrderScheduleDetail.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {                
                db.AddInParameter(command, "createdBy", DbType.String, workOrderScheduleDetail.CreatedBy);
            }
            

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
            

            // LastUpdatedBy and LastUpdatedOn are not stamped here; the caller must set them on
            // the entity before calling Save if they should change.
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
            

            
            db.AddInParameter(command, "startDateTime", DbType.DateTime, workOrderScheduleDetail.StartDateTime);

			// Returned unexecuted. This factory has no SetNewID counterpart, so nothing on the
			// entity changes after the update runs.
			return command;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. For example, "maxRuns" returns "MaxRuns", while
        /// "MaxRuns" throws. The list includes the key parameter, so a validation error raised
        /// against the row's ID can still be named.
        /// </summary>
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
					// Reached from the repository's error handler, this exception propagates
					// instead of the validation exception it was building.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}

		}		
	}
}
