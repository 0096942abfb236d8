/*
 * Builds the command for the UpdateJobTemplate stored procedure from a JobTemplate entity, and
 * maps each of its parameter names back to an entity property. ConstructUpdateCommand adds one
 * input parameter per property. For each property checked against null, it uses the AddInParameter
 * overload without a value when the property is null and the overload carrying the value
 * otherwise. jobTemplateID and locationID are always passed with their values.
 * MapDbParameterToBusinessEntityProperty holds the reverse table for the same twenty-nine names,
 * so a parameter added only to the command would throw in the mapper.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class JobTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<global::BraveNor.LIMS.DAL.BusinessEntities.JobTemplate>
	{
	
		#region IUpdateFactory Members

		/// <summary>
		/// The factory has no fields, so one instance can build commands for any number of
		/// entities.
		/// </summary>
		public JobTemplateUpdateFactory() { }

		/// <summary>
		/// jobTemplate must not be null, because its properties are read with no guard and a null
		/// entity throws on the first access.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, global::BraveNor.LIMS.DAL.BusinessEntities.JobTemplate jobTemplate)
		{
			DbCommand updateCommand = db.GetStoredProcCommand("UpdateJobTemplate");

			// A null property still adds its parameter through the overload without a value, so
			// the procedure receives every named parameter whether or not the entity has a value
			// for it.
			if (jobTemplate.Active == null)
			{
				db.AddInParameter(updateCommand, "active", DbType.Boolean);
			}
			else
			{
				// The value overload receives the property itself, so DbType.Boolean describes the
				// parameter while the value is whatever Active holds.
				db.AddInParameter(updateCommand, "active", DbType.Boolean, jobTemplate.Active);
			}
			if (jobTemplate.AddRepeatLastSample == null)
			{
				db.AddInParameter(updateCommand, "addRepeatLastSample", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(updateCommand, "addRepeatLastSample", DbType.Boolean, jobTemplate.AddRepeatLastSample);
			}
			if (jobTemplate.AddStandardAtEnd == null)
			{
				db.AddInParameter(updateCommand, "addStandardAtEnd", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(updateCommand, "addStandardAtEnd", DbType.Boolean, jobTemplate.AddStandardAtEnd);
			}
			if (jobTemplate.BlankAtZero == null)
			{
				db.AddInParameter(updateCommand, "blankAtZero", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(updateCommand, "blankAtZero", DbType.Boolean, jobTemplate.BlankAtZero);
			}
			// Worked case: if ClientID is null, clientID is added as an Int32 parameter with no
			// value; if ClientID is 42, clientID is added with value 42.
			if (jobTemplate.ClientID == null)
			{
				db.AddInParameter(updateCommand, "clientID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "clientID", DbType.Int32, jobTemplate.ClientID);
			}
			if (jobTemplate.CreatedBy == null)
			{
				db.AddInParameter(updateCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "createdBy", DbType.String, jobTemplate.CreatedBy);
			}
			// createdOn, lastUpdatedOn and acceptedOn follow the same pattern with
			// DbType.DateTime, so an unset date becomes a parameter without a value.
			if (jobTemplate.CreatedOn == null)
			{
				db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, jobTemplate.CreatedOn);
			}
			if (jobTemplate.CycleSize == null)
			{
				db.AddInParameter(updateCommand, "cycleSize", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "cycleSize", DbType.Int32, jobTemplate.CycleSize);
			}
			if (jobTemplate.ExtraBlank == null)
			{
				db.AddInParameter(updateCommand, "extraBlank", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "extraBlank", DbType.Int32, jobTemplate.ExtraBlank);
			}
			if (jobTemplate.FixedDupsAt == null)
			{
				db.AddInParameter(updateCommand, "fixedDupsAt", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "fixedDupsAt", DbType.Int32, jobTemplate.FixedDupsAt);
			}
			if (jobTemplate.FixedStandard == null)
			{
				db.AddInParameter(updateCommand, "fixedStandard", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "fixedStandard", DbType.Int32, jobTemplate.FixedStandard);
			}
			// flags is sent as a single Int32 holding whatever number the entity carries.
			if (jobTemplate.Flags == null)
			{
				db.AddInParameter(updateCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "flags", DbType.Int32, jobTemplate.Flags);
			}
			if (jobTemplate.WorkFlowID == null)
			{
				db.AddInParameter(updateCommand, "workFlowID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "workFlowID", DbType.Int32, jobTemplate.WorkFlowID);
			}
			// jobID is typed Int64, the only 64-bit parameter here; all the other numeric
			// parameters are Int32.
			if (jobTemplate.JobID == null)
			{
				db.AddInParameter(updateCommand, "jobID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(updateCommand, "jobID", DbType.Int64, jobTemplate.JobID);
			}
			if (jobTemplate.LabDefault == null)
			{
				db.AddInParameter(updateCommand, "labDefault", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(updateCommand, "labDefault", DbType.Boolean, jobTemplate.LabDefault);
			}
			if (jobTemplate.IncrementBetween == null)
			{
				db.AddInParameter(updateCommand, "incrementBetween", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(updateCommand, "incrementBetween", DbType.Boolean, jobTemplate.IncrementBetween);
			}
			// Only a null reference takes the value-less branch; any non-null string, empty ones
			// included, is passed as given.
			if (jobTemplate.JobTemplateDescription == null)
			{
				db.AddInParameter(updateCommand, "jobTemplateDescription", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "jobTemplateDescription", DbType.String, jobTemplate.JobTemplateDescription);
			}
			// jobTemplateID has no null branch and is always passed with the entity's value as an
			// Int32.
			db.AddInParameter(updateCommand, "jobTemplateID", DbType.Int32, jobTemplate.JobTemplateID);
			if (jobTemplate.JobTemplateName == null)
			{
				db.AddInParameter(updateCommand, "jobTemplateName", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "jobTemplateName", DbType.String, jobTemplate.JobTemplateName);
			}
			if (jobTemplate.LastUpdatedBy == null)
			{
				db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, jobTemplate.LastUpdatedBy);
			}
			if (jobTemplate.LastUpdatedOn == null)
			{
				db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, jobTemplate.LastUpdatedOn);
			}
			// Like jobTemplateID, locationID is passed unconditionally with its current value.
			db.AddInParameter(updateCommand, "locationID", DbType.Int32, jobTemplate.LocationID);
			if (jobTemplate.NumberInRanges == null)
			{
				db.AddInParameter(updateCommand, "numberInRanges", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(updateCommand, "numberInRanges", DbType.Boolean, jobTemplate.NumberInRanges);
			}
			if (jobTemplate.RandomDupsAt == null)
			{
				db.AddInParameter(updateCommand, "randomDupsAt", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "randomDupsAt", DbType.Int32, jobTemplate.RandomDupsAt);
			}
			if (jobTemplate.RandomSplits == null)
			{
				db.AddInParameter(updateCommand, "randomSplits", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "randomSplits", DbType.Int32, jobTemplate.RandomSplits);
			}
			if (jobTemplate.RandomStandardCycle == null)
			{
				db.AddInParameter(updateCommand, "randomStandardCycle", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "randomStandardCycle", DbType.Int32, jobTemplate.RandomStandardCycle);
			}
			if (jobTemplate.WorkTypeID == null)
			{
				db.AddInParameter(updateCommand, "workTypeID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "workTypeID", DbType.Int32, jobTemplate.WorkTypeID);
			}
			// AcceptedBy and AcceptedOn are sent to the procedure.
			if (jobTemplate.AcceptedBy == null)
			{
				db.AddInParameter(updateCommand, "acceptedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "acceptedBy", DbType.String, jobTemplate.AcceptedBy);
			}
			if (jobTemplate.AcceptedOn == null)
			{
				db.AddInParameter(updateCommand, "acceptedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(updateCommand, "acceptedOn", DbType.DateTime, jobTemplate.AcceptedOn);
			}

			// The command is returned without being executed.
			return updateCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Translates a camelCase procedure parameter name into the PascalCase JobTemplate property
		/// it came from, for example "workFlowID" to "WorkFlowID"; the match is exact and
		/// case-sensitive.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "active": return "Active";
				case "addRepeatLastSample": return "AddRepeatLastSample";
				case "addStandardAtEnd": return "AddStandardAtEnd";
				case "blankAtZero": return "BlankAtZero";
				case "clientID": return "ClientID";
				case "createdBy": return "CreatedBy";
				case "createdOn": return "CreatedOn";
				case "cycleSize": return "CycleSize";
				case "extraBlank": return "ExtraBlank";
				case "fixedDupsAt": return "FixedDupsAt";
				case "fixedStandard": return "FixedStandard";
				case "flags": return "Flags";
				case "workFlowID": return "WorkFlowID";
				case "jobID": return "JobID";
				case "labDefault": return "LabDefault";
				case "incrementBetween": return "IncrementBetween";
				case "jobTemplateDescription": return "JobTemplateDescription";
				case "jobTemplateID": return "JobTemplateID";
				case "jobTemplateName": return "JobTemplateName";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "locationID": return "LocationID";
				case "numberInRanges": return "NumberInRanges";
				case "randomDupsAt": return "RandomDupsAt";
				case "randomSplits": return "RandomSplits";
				case "randomStandardCycle": return "RandomStandardCycle";
				case "workTypeID": return "WorkTypeID";
				case "acceptedBy": return "AcceptedBy";
				case "acceptedOn": return "AcceptedOn";
				// Any other name throws an ArgumentException, including a correctly spelled name
				// in a different case such as "Active". The exception's message comes from
				// GenericResources.InvalidParameterName and its paramName is the rejected name.
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
