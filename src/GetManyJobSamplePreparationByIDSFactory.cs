/*
 * Maps one row of a job sample-preparation result into a JobSamplePreparation, one column at a
 * time by name. The row combines job-level data (job, status, client, priority, location),
 * per-sample data (SampleID, ClientSampleNo), equipment and status codes, and who/when pairs such
 * as SetupBy/SetupOn, PreppedBy/PreppedOn and CheckedBy/CheckedOn. Every block follows the same
 * pattern: GetOrdinal, an IsDBNull test, then a typed getter. No block reads another block's
 * value, so the blocks can be reordered freely. The caller positions the reader on a row and keeps
 * ownership of it; Construct reads that row only.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetManyJobSamplePreparationByIDSFactory

	internal sealed class GetManyJobSamplePreparationByIDSFactory : IDomainObjectFactory<JobSamplePreparation>
	{
		#region Methods

		#region IDomainObjectFactory<JobSamplePreparation> Members
        public JobSamplePreparation Construct(System.Data.IDataReader reader)
        {
            // A new object is created on each call, so objects built from successive rows never
            // share state. Any property whose column is NULL stays at whatever value this
            // constructor leaves it with.
            JobSamplePreparation jobSamplePreparation = new JobSamplePreparation();
            // Reused for each column; every block assigns it before reading, so a stale position
            // cannot leak into the next column.
            int ordinal;

            #region construct an object

            // GetOrdinal throws when a name is absent, so the procedure behind this mapping must
            // return every column named below, even a column that is always NULL. Adding a
            // property means adding both a block here and the column to the result set.
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CrusherID");
            if (!reader.IsDBNull(ordinal))
            {
                // Equipment and status columns such as CrusherID, CrushingStatus and
                // DryingStatusID are read with GetInt32. The getter has to match the column's type
                // in the result; for example, a column widened to 64 bits would fail when read,
                // not be narrowed.
                jobSamplePreparation.CrusherID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CrushingStatus");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.CrushingStatus = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DryingStatusID");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.DryingStatusID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DryingTime");
            if (!reader.IsDBNull(ordinal))
            {
                // DryingTime is read as a plain integer count. No conversion to a time span
                // happens here, unlike OvenInTime and OvenOutTime, which are read as DateTime
                // values.
                jobSamplePreparation.DryingTime = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                // JobID is read as a 64-bit value while JobSamplePreparationID below is 32-bit.
                // Mixing up the getters compiles without error and fails only at run time.
                jobSamplePreparation.JobID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("JobStatusID");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.JobStatusID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.JobName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("JobSamplePreparationID");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.JobSamplePreparationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LabelPrintingDone");
            if (!reader.IsDBNull(ordinal))
            {
                // LabelPrintingDone is read with GetBoolean, so the column must hold a
                // boolean-typed value; an integer flag column would fail at run time rather than
                // be converted.
                jobSamplePreparation.LabelPrintingDone = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("OvenInTime");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.OvenInTime = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("OvenOutTime");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.OvenOutTime = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("PacketAndBoxStatus");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.PacketAndBoxStatus = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("PreparationLocationID");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.PreparationLocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("PreparationMode");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                // PreparationMode is read as a boolean, not as a code, even though the
                // neighbouring status fields are read as integers.
                jobSamplePreparation.PreparationMode = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("PreWeighingStatus");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.PreWeighingStatus = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("PulverizerID");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.PulverizerID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("PulverizerStatusID");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.PulverizerStatusID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SieveSpecification");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.SieveSpecification = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("SampleCount");
            if (!reader.IsDBNull(ordinal))
            {
                // SampleCount, SplitSampleCount, WeighedSampleCount and JobMessageCount are copied
                // as the procedure returns them; this method neither computes nor cross-checks
                // them.
                jobSamplePreparation.SampleCount = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SplitSampleCount");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.SplitSampleCount = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("WeighedSampleCount");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.WeighedSampleCount = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobMessageCount");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.JobMessageCount = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobOvens");
            if (!reader.IsDBNull(ordinal))
            {
                // JobOvens arrives as a single string; no splitting or parsing happens here.
                jobSamplePreparation.JobOvens = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientName");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.ClientName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.ClientID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobPriority");
            if (!reader.IsDBNull(ordinal))
            {
                // This is the one place where the column name and the property name differ: the
                // "JobPriority" column fills JobPriorityStatusID. Renaming either side means
                // changing this pair by hand.
                jobSamplePreparation.JobPriorityStatusID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DateReceived");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.DateReceived = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("Age");
            if (!reader.IsDBNull(ordinal))
            {
                // Age is taken as returned; it is not derived from DateReceived or any other date
                // in this method.
                jobSamplePreparation.Age = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("PrepOrder");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.PrepOrder = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("BlockNumber");
            if (!reader.IsDBNull(ordinal))
            {
                // BlockNumber is the only column read with GetInt16, so its column must be a
                // 16-bit integer type in the result set.
                jobSamplePreparation.BlockNumber = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
            {
                // SampleID and ClientSampleNo carry the per-sample part of the row; SampleID is
                // 64-bit, like JobID, and ClientSampleNo is text.
                jobSamplePreparation.SampleID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.ClientSampleNo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("PrepFinishedDate");
            if (!reader.IsDBNull(ordinal))
            {
                // PrepFinishedDate, SetupOn, PreppedOn, CheckedOn, IsActivatedOn and TargetDate
                // are all read with GetDateTime. Each date is copied unchanged, with no time-zone
                // or date-only adjustment.
                jobSamplePreparation.PrepFinishedDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("SpecType");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.SpecType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("PrepFinishedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.PrepFinishedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("SetupBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.SetupBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("SetupOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.SetupOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("PreppedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.PreppedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("PreppedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.PreppedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CheckedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.CheckedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CheckedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.CheckedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("Team");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.Team = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("IsActivatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.IsActivatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.TargetDate = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("GradeName");
            if (!reader.IsDBNull(ordinal))
            {
                // GradeName and ProductName are descriptive text carried on each row; they are
                // read without any lookup by ID.
                jobSamplePreparation.GradeName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ProductName");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.ProductName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(ordinal))
            {
                jobSamplePreparation.StorageItemID = reader.GetInt32(ordinal);
            }
            #endregion

            // The object is returned even if every column was NULL; in that case it holds only its
            // constructed values.
            return jobSamplePreparation;
        }
		#endregion
		#endregion
	}

	#endregion // GetManyJobSamplePreparationByIDSFactory
}
