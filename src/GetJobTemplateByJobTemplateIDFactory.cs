/*
 * Builds one JobTemplate from the current row of a data reader for the single-template lookup.
 * Construct resolves the ordinal of every named column, then copies each non-null column into the
 * matching property with a typed getter. It reads the same columns as the get-all factory, plus
 * AcceptedBy and AcceptedOn, so the result set must contain both of those or GetOrdinal throws. A
 * NULL column leaves its property at the JobTemplate default. The reader must already be on a row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Sealed, unlike GetAllFromJobTemplateFactory, although the two construct methods are the same
	/// except for the acceptance columns.
	/// </summary>
	internal sealed class GetJobTemplateByJobTemplateIDFactory : IDomainObjectFactory<JobTemplate>
{
	#region IDomainObjectFactory<JobTemplate> Members

		/// <summary>
		/// Called once per row. A lookup by ID that matches nothing gives no row, so Construct is
		/// not reached for it.
		/// </summary>
		public JobTemplate Construct(IDataReader reader)
		{
			// A new instance starts from defaults, so any column that is NULL in the database
			// keeps the default value.
			JobTemplate instance = new JobTemplate();
			#region Index
			// Every ordinal is resolved before reading, so a missing column aborts the call before
			// the object is touched at all.
			int activeOrdinal = reader.GetOrdinal("Active");
			int addRepeatLastSampleOrdinal = reader.GetOrdinal("AddRepeatLastSample");
			int addStandardAtEndOrdinal = reader.GetOrdinal("AddStandardAtEnd");
			int blankAtZeroOrdinal = reader.GetOrdinal("BlankAtZero");
			int clientIDOrdinal = reader.GetOrdinal("ClientID");
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			int cycleSizeOrdinal = reader.GetOrdinal("CycleSize");
			int extraBlankOrdinal = reader.GetOrdinal("ExtraBlank");
			int fixedDupsAtOrdinal = reader.GetOrdinal("FixedDupsAt");
			int fixedStandardOrdinal = reader.GetOrdinal("FixedStandard");
			int flagsOrdinal = reader.GetOrdinal("Flags");
			int workFlowIDOrdinal = reader.GetOrdinal("WorkFlowID");
			int jobIDOrdinal = reader.GetOrdinal("JobID");
			int labDefaultOrdinal = reader.GetOrdinal("LabDefault");
			int incrementBetweenOrdinal = reader.GetOrdinal("IncrementBetween");
			int jobTemplateDescriptionOrdinal = reader.GetOrdinal("JobTemplateDescription");
			int jobTemplateIDOrdinal = reader.GetOrdinal("JobTemplateID");
			int jobTemplateNameOrdinal = reader.GetOrdinal("JobTemplateName");
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			int numberInRangesOrdinal = reader.GetOrdinal("NumberInRanges");
			int randomDupsAtOrdinal = reader.GetOrdinal("RandomDupsAt");
			int randomSplitsOrdinal = reader.GetOrdinal("RandomSplits");
			int randomStandardCycleOrdinal = reader.GetOrdinal("RandomStandardCycle");
			int workTypeIDOrdinal = reader.GetOrdinal("WorkTypeID");
			// These two columns are the only ones this factory reads that the get-all factory does
			// not. Removing them from the procedure's SELECT would make every lookup throw here.
			int acceptedByOrdinal = reader.GetOrdinal("AcceptedBy");
			int acceptedOnOrdinal = reader.GetOrdinal("AcceptedOn");
			#endregion
			#region Assign
			// The IsDBNull guard matters because typed getters such as GetBoolean throw on a NULL
			// value rather than returning a default.
			if (!reader.IsDBNull(activeOrdinal))
				instance.Active = reader.GetBoolean(activeOrdinal);
			if (!reader.IsDBNull(addRepeatLastSampleOrdinal))
				instance.AddRepeatLastSample = reader.GetBoolean(addRepeatLastSampleOrdinal);
			if (!reader.IsDBNull(addStandardAtEndOrdinal))
				instance.AddStandardAtEnd = reader.GetBoolean(addStandardAtEndOrdinal);
			if (!reader.IsDBNull(blankAtZeroOrdinal))
				instance.BlankAtZero = reader.GetBoolean(blankAtZeroOrdinal);
			if (!reader.IsDBNull(clientIDOrdinal))
				instance.ClientID = reader.GetInt32(clientIDOrdinal);
			if (!reader.IsDBNull(createdByOrdinal))
				instance.CreatedBy = reader.GetString(createdByOrdinal);
			if (!reader.IsDBNull(createdOnOrdinal))
				instance.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			if (!reader.IsDBNull(cycleSizeOrdinal))
				instance.CycleSize = reader.GetInt32(cycleSizeOrdinal);
			if (!reader.IsDBNull(extraBlankOrdinal))
				instance.ExtraBlank = reader.GetInt32(extraBlankOrdinal);
			if (!reader.IsDBNull(fixedDupsAtOrdinal))
				instance.FixedDupsAt = reader.GetInt32(fixedDupsAtOrdinal);
			if (!reader.IsDBNull(fixedStandardOrdinal))
				instance.FixedStandard = reader.GetInt32(fixedStandardOrdinal);
			if (!reader.IsDBNull(flagsOrdinal))
				instance.Flags = reader.GetInt32(flagsOrdinal);
			if (!reader.IsDBNull(workFlowIDOrdinal))
				instance.WorkFlowID = reader.GetInt32(workFlowIDOrdinal);
			// JobID is taken as a 64-bit value, while the other IDs are 32-bit.
			if (!reader.IsDBNull(jobIDOrdinal))
				instance.JobID = reader.GetInt64(jobIDOrdinal);
			if (!reader.IsDBNull(labDefaultOrdinal))
				instance.LabDefault = reader.GetBoolean(labDefaultOrdinal);
			if (!reader.IsDBNull(incrementBetweenOrdinal))
				instance.IncrementBetween = reader.GetBoolean(incrementBetweenOrdinal);
			if (!reader.IsDBNull(jobTemplateDescriptionOrdinal))
				instance.JobTemplateDescription = reader.GetString(jobTemplateDescriptionOrdinal);
			if (!reader.IsDBNull(jobTemplateIDOrdinal))
				instance.JobTemplateID = reader.GetInt32(jobTemplateIDOrdinal);
			if (!reader.IsDBNull(jobTemplateNameOrdinal))
				instance.JobTemplateName = reader.GetString(jobTemplateNameOrdinal);
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
				instance.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				instance.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			if (!reader.IsDBNull(locationIDOrdinal))
				instance.LocationID = reader.GetInt32(locationIDOrdinal);
			if (!reader.IsDBNull(numberInRangesOrdinal))
				instance.NumberInRanges = reader.GetBoolean(numberInRangesOrdinal);
			if (!reader.IsDBNull(randomDupsAtOrdinal))
				instance.RandomDupsAt = reader.GetInt32(randomDupsAtOrdinal);
			if (!reader.IsDBNull(randomSplitsOrdinal))
				instance.RandomSplits = reader.GetInt32(randomSplitsOrdinal);
			if (!reader.IsDBNull(randomStandardCycleOrdinal))
				instance.RandomStandardCycle = reader.GetInt32(randomStandardCycleOrdinal);
			if (!reader.IsDBNull(workTypeIDOrdinal))
				instance.WorkTypeID = reader.GetInt32(workTypeIDOrdinal);
			if (!reader.IsDBNull(acceptedByOrdinal))
				instance.AcceptedBy = reader.GetString(acceptedByOrdinal);
			// AcceptedOn is read with GetDateTime, so its column must be a date/time type.
			if (!reader.IsDBNull(acceptedOnOrdinal))
				instance.AcceptedOn = reader.GetDateTime(acceptedOnOrdinal);
			#endregion
			// The object is returned as read, with no check that required fields were present.
			return instance;
		}
#endregion
	}
}
