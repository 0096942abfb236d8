/*
 * Builds the parameterised stored-procedure command for a work order schedule detail search from a
 * search identity object, and translates the command's parameter names back to that object's
 * property names. ConstructSelectCommand adds one typed input parameter per identity property, 28
 * in all, so the whole identity travels in one command, with unset criteria passed as null values.
 * The name mapper takes the camelCase parameter names and returns their PascalCase property names,
 * throwing for any name it does not know.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkOrderScheduleDetailSearchSelectionFactory : ISelectionFactory<GetWorkOrderScheduleDetailSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectFactory Members

		/// <summary>
		/// domainObject must not be null: each parameter reads a property from it with no check, so
		/// a null argument fails on the first property read.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetWorkOrderScheduleDetailSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetWorkOrderScheduleDetailSearch");
			
			// Each DbType mirrors the type of the identity property it reads, for example Int32
			// for int? Frequency and Decimal for decimal? Cost, so changing a property's type
			// means changing its DbType here as well.
			db.AddInParameter(dbCommand, "workOrderScheduleDetailID", System.Data.DbType.Int32, domainObject.WorkOrderScheduleDetailID);
			db.AddInParameter(dbCommand, "belongsTo", System.Data.DbType.String, domainObject.BelongsTo);
			db.AddInParameter(dbCommand, "recordID", System.Data.DbType.String, domainObject.RecordID);
			db.AddInParameter(dbCommand, "isDisabled", System.Data.DbType.Boolean, domainObject.IsDisabled);
			db.AddInParameter(dbCommand, "isDisabledOn", System.Data.DbType.DateTime, domainObject.IsDisabledOn);
			db.AddInParameter(dbCommand, "isDisabledBy", System.Data.DbType.String, domainObject.IsDisabledBy);
			db.AddInParameter(dbCommand, "taskCategory", System.Data.DbType.String, domainObject.TaskCategory);
			db.AddInParameter(dbCommand, "cost", System.Data.DbType.Decimal, domainObject.Cost);
			db.AddInParameter(dbCommand, "taskToPerform", System.Data.DbType.String, domainObject.TaskToPerform);
			db.AddInParameter(dbCommand, "frequency", System.Data.DbType.Int32, domainObject.Frequency);
			db.AddInParameter(dbCommand, "warningPeriod", System.Data.DbType.Int32, domainObject.WarningPeriod);
			db.AddInParameter(dbCommand, "gracePeriod", System.Data.DbType.Int32, domainObject.GracePeriod);
			db.AddInParameter(dbCommand, "warningGracePeriod", System.Data.DbType.Int32, domainObject.WarningGracePeriod);
			db.AddInParameter(dbCommand, "sendWarningEmail", System.Data.DbType.String, domainObject.SendWarningEmail);
			db.AddInParameter(dbCommand, "nextEventDate", System.Data.DbType.DateTime, domainObject.NextEventDate);
			db.AddInParameter(dbCommand, "repetitionSetting", System.Data.DbType.String, domainObject.RepetitionSetting);
			db.AddInParameter(dbCommand, "maxRuns", System.Data.DbType.Int32, domainObject.MaxRuns);
			db.AddInParameter(dbCommand, "repetitionTypeID", System.Data.DbType.Int32, domainObject.RepetitionTypeID);
			db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "lastRunAt", System.Data.DbType.DateTime, domainObject.LastRunAt);
			db.AddInParameter(dbCommand, "endDateTime", System.Data.DbType.DateTime, domainObject.EndDateTime);
			db.AddInParameter(dbCommand, "startDateTime", System.Data.DbType.DateTime, domainObject.StartDateTime);
			// The range bounds are added after the exact nextEventDate filter; like every other
			// parameter here, both are added even when null.
			db.AddInParameter(dbCommand, "nextEventDateTo", System.Data.DbType.DateTime, domainObject.NextEventDateTo);
			db.AddInParameter(dbCommand, "nextEventDateFrom", System.Data.DbType.DateTime, domainObject.NextEventDateFrom);
			// Paging and sorting values share the parameter list with the filters, so one command
			// both filters and pages the results.
			db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Each case label repeats a parameter name from ConstructSelectCommand character for
		/// character, and the switch is case-sensitive, so "WorkOrderScheduleDetailID" with a
		/// capital W falls to the default branch.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// There are 26 cases for 28 parameters: nextEventDateTo and nextEventDateFrom have
				// no case, so asking for either one reaches the default branch.
				case "workOrderScheduleDetailID":
					return "WorkOrderScheduleDetailID";
				case "belongsTo":
					return "BelongsTo";
				case "recordID":
					return "RecordID";
				case "isDisabled":
					return "IsDisabled";
				case "isDisabledOn":
					return "IsDisabledOn";
				case "isDisabledBy":
					return "IsDisabledBy";
				case "taskCategory":
					return "TaskCategory";
				case "cost":
					return "Cost";
				case "taskToPerform":
					return "TaskToPerform";
				case "frequency":
					return "Frequency";
				case "warningPeriod":
					return "WarningPeriod";
				case "gracePeriod":
					return "GracePeriod";
				case "warningGracePeriod":
					return "WarningGracePeriod";
				case "sendWarningEmail":
					return "SendWarningEmail";
				case "nextEventDate":
					return "NextEventDate";
				case "repetitionSetting":
					return "RepetitionSetting";
				case "maxRuns":
					return "MaxRuns";
				case "repetitionTypeID":
					return "RepetitionTypeID";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "lastRunAt":
					return "LastRunAt";
				case "endDateTime":
					return "EndDateTime";
				case "startDateTime":
					return "StartDateTime";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					// Throws an ArgumentException with the shared invalid-name message and the
					// unknown name as the parameter name, for example for "pageNumber".
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
				}
			}

		#endregion
	}
}
