/*
 * Turns one row of a job-template search result into a JobTemplate. Construct reads only the row
 * the reader is already on, so the caller must call Read before each call and loop over the rows
 * itself. Every column is looked up by name and copied into the matching property only when it is
 * not NULL. A NULL column leaves that property exactly as the new JobTemplate had it. The factory
 * keeps no state between calls, so one instance can build every row of a result.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;

    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Used as the row builder for the search query; it holds no fields, so nothing carries over
    /// from one Construct call to the next.
    /// </summary>
    internal class GetJobTemplateSearchFactory : IDomainObjectFactory<JobTemplate>
    {
        public GetJobTemplateSearchFactory()
        {
        }

        public JobTemplate Construct(IDataReader reader)
        {
            // Created before any column is read, so an all-NULL row yields a plain new JobTemplate
            // with none of the assignments below applied.
            JobTemplate jobTemplate = new JobTemplate();
            // GetOrdinal resolves each column by name, so column order in the result set does not
            // matter. A missing column makes GetOrdinal throw IndexOutOfRangeException and no
            // object is returned. Ordinals are looked up again on every call, once per row. RCount
            // has no counterpart among the insert parameters and comes only from this result set.
            int rCountColumn = reader.GetOrdinal("RCount");
            // IsDBNull guards each typed getter, because calling GetInt32 and the like on a NULL
            // column throws instead of returning a default.
            if (!reader.IsDBNull(rCountColumn))
                jobTemplate.RCount = reader.GetInt32(rCountColumn);
            int activeColumn = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeColumn))
                jobTemplate.Active = reader.GetBoolean(activeColumn);
            int addRepeatLastSampleColumn = reader.GetOrdinal("AddRepeatLastSample");
            if (!reader.IsDBNull(addRepeatLastSampleColumn))
                jobTemplate.AddRepeatLastSample = reader.GetBoolean(addRepeatLastSampleColumn);
            int addStandardAtEndColumn = reader.GetOrdinal("AddStandardAtEnd");
            if (!reader.IsDBNull(addStandardAtEndColumn))
                jobTemplate.AddStandardAtEnd = reader.GetBoolean(addStandardAtEndColumn);
            int blankAtZeroColumn = reader.GetOrdinal("BlankAtZero");
            if (!reader.IsDBNull(blankAtZeroColumn))
                jobTemplate.BlankAtZero = reader.GetBoolean(blankAtZeroColumn);
            int clientIDColumn = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(clientIDColumn))
                jobTemplate.ClientID = reader.GetInt32(clientIDColumn);
            int createdByColumn = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumn))
                jobTemplate.CreatedBy = reader.GetString(createdByColumn);
            // CreatedOn, LastUpdatedOn and AcceptedOn are read with GetDateTime, so those columns
            // must come back as date/time types.
            int createdOnColumn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumn))
                jobTemplate.CreatedOn = reader.GetDateTime(createdOnColumn);
            int cycleSizeColumn = reader.GetOrdinal("CycleSize");
            if (!reader.IsDBNull(cycleSizeColumn))
                jobTemplate.CycleSize = reader.GetInt32(cycleSizeColumn);
            int extraBlankColumn = reader.GetOrdinal("ExtraBlank");
            if (!reader.IsDBNull(extraBlankColumn))
                jobTemplate.ExtraBlank = reader.GetInt32(extraBlankColumn);
            int fixedDupsAtColumn = reader.GetOrdinal("FixedDupsAt");
            if (!reader.IsDBNull(fixedDupsAtColumn))
                jobTemplate.FixedDupsAt = reader.GetInt32(fixedDupsAtColumn);
            int fixedStandardColumn = reader.GetOrdinal("FixedStandard");
            if (!reader.IsDBNull(fixedStandardColumn))
                jobTemplate.FixedStandard = reader.GetInt32(fixedStandardColumn);
            int flagsColumn = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsColumn))
                jobTemplate.Flags = reader.GetInt32(flagsColumn);
            int workFlowIDColumn = reader.GetOrdinal("WorkFlowID");
            if (!reader.IsDBNull(workFlowIDColumn))
                jobTemplate.WorkFlowID = reader.GetInt32(workFlowIDColumn);
            // JobID is the only column read with GetInt64. Each getter must match the column's
            // type: on SqlClient, reading an int column with GetInt64 fails with
            // InvalidCastException rather than converting.
            int jobIDColumn = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDColumn))
                jobTemplate.JobID = reader.GetInt64(jobIDColumn);
            int labDefaultColumn = reader.GetOrdinal("LabDefault");
            if (!reader.IsDBNull(labDefaultColumn))
                jobTemplate.LabDefault = reader.GetBoolean(labDefaultColumn);
            int incrementBetweenColumn = reader.GetOrdinal("IncrementBetween");
            if (!reader.IsDBNull(incrementBetweenColumn))
                jobTemplate.IncrementBetween = reader.GetBoolean(incrementBetweenColumn);
            int jobTemplateDescriptionColumn = reader.GetOrdinal("JobTemplateDescription");
            if (!reader.IsDBNull(jobTemplateDescriptionColumn))
                jobTemplate.JobTemplateDescription = reader.GetString(jobTemplateDescriptionColumn);
            int jobTemplateIDColumn = reader.GetOrdinal("JobTemplateID");
            if (!reader.IsDBNull(jobTemplateIDColumn))
                jobTemplate.JobTemplateID = reader.GetInt32(jobTemplateIDColumn);
            int jobTemplateNameColumn = reader.GetOrdinal("JobTemplateName");
            if (!reader.IsDBNull(jobTemplateNameColumn))
                jobTemplate.JobTemplateName = reader.GetString(jobTemplateNameColumn);
            int lastUpdatedByColumn = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumn))
                jobTemplate.LastUpdatedBy = reader.GetString(lastUpdatedByColumn);
            int lastUpdatedOnColumn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumn))
                jobTemplate.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumn);
            int locationIDColumn = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDColumn))
                jobTemplate.LocationID = reader.GetInt32(locationIDColumn);
            int numberInRangesColumn = reader.GetOrdinal("NumberInRanges");
            if (!reader.IsDBNull(numberInRangesColumn))
                jobTemplate.NumberInRanges = reader.GetBoolean(numberInRangesColumn);
            int randomDupsAtColumn = reader.GetOrdinal("RandomDupsAt");
            if (!reader.IsDBNull(randomDupsAtColumn))
                jobTemplate.RandomDupsAt = reader.GetInt32(randomDupsAtColumn);
            int randomSplitsColumn = reader.GetOrdinal("RandomSplits");
            if (!reader.IsDBNull(randomSplitsColumn))
                jobTemplate.RandomSplits = reader.GetInt32(randomSplitsColumn);
            int randomStandardCycleColumn = reader.GetOrdinal("RandomStandardCycle");
            if (!reader.IsDBNull(randomStandardCycleColumn))
                jobTemplate.RandomStandardCycle = reader.GetInt32(randomStandardCycleColumn);
            int workTypeIDColumn = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(workTypeIDColumn))
                jobTemplate.WorkTypeID = reader.GetInt32(workTypeIDColumn);
            // AcceptedBy and AcceptedOn are read here but are not among the insert factory's
            // parameters, so on that path they only come back from the database.
            int acceptedByColumn = reader.GetOrdinal("AcceptedBy");
            if (!reader.IsDBNull(acceptedByColumn))
                jobTemplate.AcceptedBy = reader.GetString(acceptedByColumn);
            int acceptedOnColumn = reader.GetOrdinal("AcceptedOn");
            if (!reader.IsDBNull(acceptedOnColumn))
                jobTemplate.AcceptedOn = reader.GetDateTime(acceptedOnColumn);
            // Returned only after every column has been read, so an exception on any single column
            // means no partly filled object reaches the caller.
            return jobTemplate;
        }
    }
}
