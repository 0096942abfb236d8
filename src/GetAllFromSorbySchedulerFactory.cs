/*
 * Turns the current row of a data reader into a new SorbyScheduler entity by looking up each of
 * seventeen columns by name and copying its value into the property of the same name. A column
 * holding database null is skipped, so that property keeps whatever value the new entity starts
 * with. The reader must already be positioned on a row, and the result set must contain every
 * column named here, because each name is looked up whether or not its value is null.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromSorbySchedulerFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.SorbyScheduler>
    {

        #region Construct Domain Object

        /// <summary>
        /// Works on the reader's current row only and never advances the reader, so the caller
        /// drives Read and calls this once per row.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.SorbyScheduler Construct(IDataReader reader)
        {

            // A fresh entity is made for every row, so no state is shared between rows or between
            // calls.
            BraveNor.LIMS.DAL.BusinessEntities.SorbyScheduler sorbyScheduler = new BraveNor.LIMS.DAL.BusinessEntities.SorbyScheduler();

            // Ordinals are looked up by name on each call, so column order in the stored
            // procedure's result does not matter, but a renamed or missing column makes GetOrdinal
            // fail for the whole row.
            int sorbySchedulerIDOrdinal = reader.GetOrdinal("SorbySchedulerID");
            // The null test has to come first because the typed getters such as GetInt32 throw on
            // a database null instead of returning a default.
            if( !reader.IsDBNull(sorbySchedulerIDOrdinal) )
                sorbyScheduler.SorbySchedulerID = reader.GetInt32(sorbySchedulerIDOrdinal);
            int programNameOrdinal = reader.GetOrdinal("ProgramName");
            if( !reader.IsDBNull(programNameOrdinal) )
                sorbyScheduler.ProgramName = reader.GetString(programNameOrdinal);
            int programDescriptionOrdinal = reader.GetOrdinal("ProgramDescription");
            if( !reader.IsDBNull(programDescriptionOrdinal) )
                sorbyScheduler.ProgramDescription = reader.GetString(programDescriptionOrdinal);
            int frequencyOrdinal = reader.GetOrdinal("Frequency");
            if( !reader.IsDBNull(frequencyOrdinal) )
                sorbyScheduler.Frequency = reader.GetInt32(frequencyOrdinal);
            int maxThreadsOrdinal = reader.GetOrdinal("MaxThreads");
            if( !reader.IsDBNull(maxThreadsOrdinal) )
                sorbyScheduler.MaxThreads = reader.GetInt32(maxThreadsOrdinal);
            // GetBoolean needs a column the provider exposes as a boolean, such as a SQL Server
            // bit column; an integer column here would fail the cast.
            int activeOrdinal = reader.GetOrdinal("Active");
            if( !reader.IsDBNull(activeOrdinal) )
                sorbyScheduler.Active = reader.GetBoolean(activeOrdinal);
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if( !reader.IsDBNull(flagsOrdinal) )
                sorbyScheduler.Flags = reader.GetInt32(flagsOrdinal);
            int responseMessageOrdinal = reader.GetOrdinal("ResponseMessage");
            if( !reader.IsDBNull(responseMessageOrdinal) )
                sorbyScheduler.ResponseMessage = reader.GetString(responseMessageOrdinal);
            int executedByOrdinal = reader.GetOrdinal("ExecutedBy");
            if( !reader.IsDBNull(executedByOrdinal) )
                sorbyScheduler.ExecutedBy = reader.GetString(executedByOrdinal);
            // ExecutedOn, StartDateTime, EndDateTime and LastUpdatedOn are all read with
            // GetDateTime, so those columns must come back as date or time types.
            int executedOnOrdinal = reader.GetOrdinal("ExecutedOn");
            if( !reader.IsDBNull(executedOnOrdinal) )
                sorbyScheduler.ExecutedOn = reader.GetDateTime(executedOnOrdinal);
            int repetitionSettingOrdinal = reader.GetOrdinal("RepetitionSetting");
            if( !reader.IsDBNull(repetitionSettingOrdinal) )
                sorbyScheduler.RepetitionSetting = reader.GetString(repetitionSettingOrdinal);
            int startDateTimeOrdinal = reader.GetOrdinal("StartDateTime");
            if( !reader.IsDBNull(startDateTimeOrdinal) )
                sorbyScheduler.StartDateTime = reader.GetDateTime(startDateTimeOrdinal);
            int endDateTimeOrdinal = reader.GetOrdinal("EndDateTime");
            if( !reader.IsDBNull(endDateTimeOrdinal) )
                sorbyScheduler.EndDateTime = reader.GetDateTime(endDateTimeOrdinal);
            int maxRunsOrdinal = reader.GetOrdinal("MaxRuns");
            if( !reader.IsDBNull(maxRunsOrdinal) )
                sorbyScheduler.MaxRuns = reader.GetInt32(maxRunsOrdinal);
            int repetitionTypeIDOrdinal = reader.GetOrdinal("RepetitionTypeID");
            if( !reader.IsDBNull(repetitionTypeIDOrdinal) )
                sorbyScheduler.RepetitionTypeID = reader.GetInt32(repetitionTypeIDOrdinal);
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if( !reader.IsDBNull(lastUpdatedByOrdinal) )
                sorbyScheduler.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if( !reader.IsDBNull(lastUpdatedOnOrdinal) )
                sorbyScheduler.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);


            // The entity comes back partly filled when some columns were null.
            return sorbyScheduler;
        }

        #endregion Construct Domain Object
    }

}
