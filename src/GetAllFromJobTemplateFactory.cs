/*
 * Builds one JobTemplate from the row a data reader is currently on. Construct first looks up the
 * ordinal of every named column, then copies each non-null column into the matching property with
 * a typed getter. A NULL column is skipped, so that property keeps whatever default a new
 * JobTemplate has. The reader must already be on a row, because Construct never advances it. If
 * any named column is missing from the result set, GetOrdinal throws before any property is set.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Domain-object factory for the GetAllFromJobTemplate result shape, which has no AcceptedBy or
	/// AcceptedOn columns. The caller advances the reader and calls Construct once per row.
	/// </summary>
	internal class GetAllFromJobTemplateFactory : IDomainObjectFactory<JobTemplate>
{
	#region IDomainObjectFactory<JobTemplate> Members

		/// <summary>
		/// Returns a fresh instance for each call, so objects built from different rows share no
		/// state.
		/// </summary>
		public JobTemplate Construct(IDataReader reader)
		{
			// Created up front so the property initialisers of JobTemplate supply the values for
			// columns that turn out to be NULL.
			JobTemplate instance = new JobTemplate();
			#region Index
			// All ordinals are resolved before any value is read, so a wrong column name fails
			// fast and never leaves a half-filled object. Looking a column up by name also keeps
			// this code working when the procedure returns its columns in a different order.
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
			#endregion
			#region Assign
			// Each typed getter has to match the column's database type. A bit column read with
			// GetBoolean works, but reading it with GetInt32 fails with a cast error instead of
			// converting.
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
			// JobID is read as a 64-bit integer, unlike the other ID columns, so its column must
			// be a bigint-sized type.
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
			#endregion
			// The object goes back with no validation, so a row full of NULLs yields a JobTemplate
			// holding only defaults.
			return instance;
		}
#endregion
	}
}
