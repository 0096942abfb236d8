/*
 * Builds a JobMMT from the current row of a job search result. It reads the MMT columns plus job,
 * client, date, status and count columns such as RCount and NumberOfSamples. Every column except
 * JobMessageCount is found by name with GetOrdinal, skipped when it holds database NULL, and read
 * with a typed getter, so each of those names must exist in the rows even when the values are
 * NULL. Construct reads only the row the caller has positioned and never advances the reader. It
 * does not set EntryBy, EntryDate, ExternalSourceSystem, ExternalDestinationSystem, HoldReason or
 * WeightRef, so on search results those keep the values a new JobMMT starts with.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Text;

    using BraveNor.LIMS.DAL.BusinessEntities;
    using Bravenor.LIMS.DAL.DataAccess;

    /// <summary>
    /// Construct <see cref="JobMMT" /> objects.
    /// </summary>
    internal class GetJobMMTSearchFactory : IDomainObjectFactory<JobMMT>
    {
        #region IDomainObjectFactory<JobMMT> Members

        /// <summary>
        /// Construct a <see cref="JobMMT" /> from the <paramref name="reader" />
        /// </summary>
        /// <param name="reader">
        /// The data reader.
        /// </param>
        /// <returns>
        /// The <see cref="JobMMT" />.
        /// </returns>
        public JobMMT Construct(IDataReader reader)
        {
            // A fresh entity is made for each row and nothing is kept between calls. A skipped
            // NULL column leaves that property as the new object has it.
            var entity = new JobMMT();

            // RCount is looked up first. If the search output lacks that column, GetOrdinal throws
            // before any field is set, and no entity is returned for the row.
            var ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                // RCount is read as a 32-bit integer, while JobID below is read as a 64-bit one.
                // Each getter must match the type the query returns for its column.
                entity.RCount = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                entity.JobID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("BoxNo");
            if (!reader.IsDBNull(ordinal))
            {
                entity.BoxNo = reader.GetString(ordinal);
            }


            ordinal = reader.GetOrdinal("Team");
            if (!reader.IsDBNull(ordinal))
            {
                entity.Team = reader.GetString(ordinal);
            }


            ordinal = reader.GetOrdinal("JobCoordinator");
            if (!reader.IsDBNull(ordinal))
            {
                entity.JobCoordinator = reader.GetString(ordinal);
            }


            ordinal = reader.GetOrdinal("LotNo");
            if (!reader.IsDBNull(ordinal))
            {
                entity.LotNo = reader.GetString(ordinal);
            }


            ordinal = reader.GetOrdinal("GradeOrdered");
            if (!reader.IsDBNull(ordinal))
            {
                entity.GradeOrdered = reader.GetString(ordinal);
            }


            ordinal = reader.GetOrdinal("IsMadeUpComposite");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsMadeUpComposite = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("IsNoMsds");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsNoMsds = reader.GetBoolean(ordinal);
            }


            ordinal = reader.GetOrdinal("Presentation");
            if (!reader.IsDBNull(ordinal))
            {
                entity.Presentation = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("IsActivated");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsActivated = reader.GetBoolean(ordinal);
            }


            ordinal = reader.GetOrdinal("IsActivatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsActivatedOn = reader.GetDateTime(ordinal);
            }

            // The name IsAvtivatedBy must match the column exactly as spelled, because GetOrdinal
            // finds columns by name.
            ordinal = reader.GetOrdinal("IsAvtivatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsAvtivatedBy = reader.GetString(ordinal);
            }


            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                entity.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                entity.CreatedOn = reader.GetDateTime(ordinal);
            }


            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                entity.CreatedBy = reader.GetString(ordinal);
            }


            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                entity.LastUpdatedOn = reader.GetDateTime(ordinal);
            }


            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                entity.LastUpdatedBy = reader.GetString(ordinal);
            }

            // The columns from JobName down are job-level fields that the by-ID reader does not
            // read. Each one may hold NULL, in which case it is skipped, but each must still exist
            // by name.
            ordinal = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(ordinal))
            {
                entity.JobName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("SourceSystemJobName");
            if (!reader.IsDBNull(ordinal))
            {
                entity.SourceSystemJobName = reader.GetString(ordinal);
            }

            // The ID columns in this stretch are read as 32-bit integers: JobTypeID, StatusID,
            // ProductID, GradeID, LocationID, ClientID and WorkTypeID. ProductionListPriority and
            // NumberOfSamples are read the same way.
            ordinal = reader.GetOrdinal("JobTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                entity.JobTypeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(ordinal))
            {
                entity.TargetDate = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("ExpectedDate");
            if (!reader.IsDBNull(ordinal))
            {
                entity.ExpectedDate = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
            {
                entity.StatusID = reader.GetInt32(ordinal);
            }


            ordinal = reader.GetOrdinal("ProductionListPriority");
            if (!reader.IsDBNull(ordinal))
            {
                entity.ProductionListPriority = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(ordinal))
            {
                entity.ProductID = reader.GetInt32(ordinal);
            }


            ordinal = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ordinal))
            {
                entity.GradeID = reader.GetInt32(ordinal);
            }


            ordinal = reader.GetOrdinal("IsJobHoldingArea");
            if (!reader.IsDBNull(ordinal))
            {
                entity.IsJobHoldingArea = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                entity.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
            {
                entity.ClientID = reader.GetInt32(ordinal);
            }


            // ClientID and ClientName are checked separately. A row with a NULL name but a
            // non-NULL ID ends up with only ClientID set.
            ordinal = reader.GetOrdinal("ClientName");
            if (!reader.IsDBNull(ordinal))
            {
                entity.ClientName = reader.GetString(ordinal);
            }


            ordinal = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                entity.WorkTypeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                // DivisionID is the only column read with GetInt16, so the query must return it as
                // a 16-bit integer. A wider integer type can make this getter throw instead of
                // narrowing the value.
                entity.DivisionID = reader.GetInt16(ordinal);
            }


            ordinal = reader.GetOrdinal("PrepFinishedDate");
            if (!reader.IsDBNull(ordinal))
            {
                entity.PrepFinishedDate = reader.GetDateTime(ordinal);
            }


            // The first and last client sample numbers are read independently. Either one can be
            // set while the other stays at its starting value.
            ordinal = reader.GetOrdinal("FirstClientSampleNo");
            if (!reader.IsDBNull(ordinal))
            {
                entity.FirstClientSampleNo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastClientSampleNo");
            if (!reader.IsDBNull(ordinal))
            {
                entity.LastClientSampleNo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DateReceived");
            if (!reader.IsDBNull(ordinal))
            {
                entity.DateReceived = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("JobTemplate");
            if (!reader.IsDBNull(ordinal))
            {
                entity.JobTemplate = reader.GetString(ordinal);
            }


            ordinal = reader.GetOrdinal("DateFinished");
            if (!reader.IsDBNull(ordinal))
            {
                entity.DateFinished = reader.GetDateTime(ordinal);
            }


            // JobMessageCount is read only when the row has that column (a NULL or missing one leaves 0),
            // so a result set without it still builds.
            entity.JobMessageCount = reader.GetDataValue<int>("JobMessageCount");

            // NumberOfSamples uses the GetOrdinal steps again, so its column name must be present
            // in every row.
            ordinal = reader.GetOrdinal("NumberOfSamples");
            if (!reader.IsDBNull(ordinal))
            {
                entity.NumberOfSamples = reader.GetInt32(ordinal);
            }

            // The entity is returned even when every checked column was NULL. In that case it
            // holds only RCount-free starting values plus whatever GetDataValue produced for
            // JobMessageCount.
            return entity;
        }
        #endregion
    }
}
