/*
 * Copies the current row of a data reader into a new JobSamplePreparation entity. Thirty-nine
 * columns are each looked up by name, skipped when NULL, and otherwise read with a getter that
 * matches the column's type. Strings, 16-, 32- and 64-bit integers, booleans and dates are all
 * read this way. The reader is neither advanced nor closed, so the caller steps through rows and
 * calls Construct once per row. A NULL column leaves its property at whatever the new entity
 * starts with.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// Stateless; one instance can build any number of entities, one row per Construct call.
	/// </summary>
	internal class GetJobSamplePreparationByManySampleIDFactory : IDomainObjectFactory<JobSamplePreparation>
	{
		#region Constructor

		public GetJobSamplePreparationByManySampleIDFactory()
		{
		}
		#endregion

		#region DomainObjectFactory Interface Implementation

		/// <summary>
		/// The reader has to be on a row. Every one of the thirty-nine column names must be in the
		/// result set, because GetOrdinal fails for an unknown name before the NULL check is ever
		/// reached.
		/// </summary>
		public JobSamplePreparation Construct(IDataReader reader)
		{
			JobSamplePreparation jobsampleprep
				= new JobSamplePreparation();

			// In an effort to trade processing speed for code readability, the following
			// code used to populate a business entity is highly redundant. This redundant code could
			// be minimised in some way using Reflection, but this would result in a big drop in performance.

			Int32 ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				jobsampleprep.CreatedBy = reader.GetString(ordCreatedBy);
			}
			Int32 ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				// Dates are read as DateTime and cast to DateTime?, so a present value is stored
				// and a NULL one leaves the property unset.
				jobsampleprep.CreatedOn = (System.DateTime?)reader.GetDateTime(ordCreatedOn);
			}
			Int32 ordCrusherID = reader.GetOrdinal("CrusherID");
			if (!reader.IsDBNull(ordCrusherID))
			{
				// The equipment and status columns here and below are read as 32-bit integers; a
				// column of any other width would not be converted by GetInt32.
				jobsampleprep.CrusherID = reader.GetInt32(ordCrusherID);
			}
			Int32 ordCrushingStatus = reader.GetOrdinal("CrushingStatus");
			if (!reader.IsDBNull(ordCrushingStatus))
			{
				jobsampleprep.CrushingStatus = reader.GetInt32(ordCrushingStatus);
			}
			Int32 ordDryingStatusID = reader.GetOrdinal("DryingStatusID");
			if (!reader.IsDBNull(ordDryingStatusID))
			{
				jobsampleprep.DryingStatusID = reader.GetInt32(ordDryingStatusID);
			}
			Int32 ordDryingTime = reader.GetOrdinal("DryingTime");
			if (!reader.IsDBNull(ordDryingTime))
			{
				jobsampleprep.DryingTime = reader.GetInt32(ordDryingTime);
			}
			Int32 ordJobID = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(ordJobID))
			{
				// JobID is read as 64-bit, but JobSamplePreparationID just below is read as
				// 32-bit, so each key needs its own column type.
				jobsampleprep.JobID = reader.GetInt64(ordJobID);
			}
			Int32 ordJobSamplePreparationID = reader.GetOrdinal("JobSamplePreparationID");
			if (!reader.IsDBNull(ordJobSamplePreparationID))
			{
				jobsampleprep.JobSamplePreparationID = reader.GetInt32(ordJobSamplePreparationID);
			}
			Int32 ordLabelPrintingDone = reader.GetOrdinal("LabelPrintingDone");
			if (!reader.IsDBNull(ordLabelPrintingDone))
			{
				// GetBoolean needs a boolean or bit column; a NULL value skips the read and leaves
				// the flag as the entity had it.
				jobsampleprep.LabelPrintingDone = reader.GetBoolean(ordLabelPrintingDone);
			}
			Int32 ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				jobsampleprep.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}
			Int32 ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				if (!reader.IsDBNull(ordLastUpdatedOn))
				{
					jobsampleprep.LastUpdatedOn = (System.DateTime?)reader.GetDateTime(ordLastUpdatedOn);
				}
			}
			Int32 ordOvenInTime = reader.GetOrdinal("OvenInTime");
			if (!reader.IsDBNull(ordOvenInTime))
			{
				if (!reader.IsDBNull(ordOvenInTime))
				{
					// OvenInTime and OvenOutTime are read on their own, so a row may set one and
					// leave the other unset when only one is NULL.
					jobsampleprep.OvenInTime = (System.DateTime?)reader.GetDateTime(ordOvenInTime);
				}
			}
			Int32 ordOvenOutTime = reader.GetOrdinal("OvenOutTime");
			if (!reader.IsDBNull(ordOvenOutTime))
			{
				if (!reader.IsDBNull(ordOvenOutTime))
				{
					jobsampleprep.OvenOutTime = (System.DateTime?)reader.GetDateTime(ordOvenOutTime);
				}
			}
			Int32 ordPacketAndBoxStatus = reader.GetOrdinal("PacketAndBoxStatus");
			if (!reader.IsDBNull(ordPacketAndBoxStatus))
			{
				jobsampleprep.PacketAndBoxStatus = reader.GetInt32(ordPacketAndBoxStatus);
			}
			Int32 ordPreparationLocationID = reader.GetOrdinal("PreparationLocationID");
			if (!reader.IsDBNull(ordPreparationLocationID))
			{
				jobsampleprep.PreparationLocationID = reader.GetInt32(ordPreparationLocationID);
			}
			Int32 ordPreparationMode = reader.GetOrdinal("PreparationMode");
			if (!reader.IsDBNull(ordPreparationMode))
			{
				// PreparationMode is a boolean here, unlike the integer status fields around it.
				jobsampleprep.PreparationMode = reader.GetBoolean(ordPreparationMode);
			}
			Int32 ordPreWeighingStatus = reader.GetOrdinal("PreWeighingStatus");
			if (!reader.IsDBNull(ordPreWeighingStatus))
			{
				jobsampleprep.PreWeighingStatus = reader.GetInt32(ordPreWeighingStatus);
			}
			Int32 ordPulverizerID = reader.GetOrdinal("PulverizerID");
			if (!reader.IsDBNull(ordPulverizerID))
			{
				jobsampleprep.PulverizerID = reader.GetInt32(ordPulverizerID);
			}
			Int32 ordPulverizerStatusID = reader.GetOrdinal("PulverizerStatusID");
			if (!reader.IsDBNull(ordPulverizerStatusID))
			{
				jobsampleprep.PulverizerStatusID = reader.GetInt32(ordPulverizerStatusID);
			}
			Int32 ordSieveSpecification = reader.GetOrdinal("SieveSpecification");
			if (!reader.IsDBNull(ordSieveSpecification))
			{
				jobsampleprep.SieveSpecification = reader.GetString(ordSieveSpecification);
			}
			Int32 ordPrepOrder = reader.GetOrdinal("PrepOrder");
			if (!reader.IsDBNull(ordPrepOrder))
			{
				jobsampleprep.PrepOrder = reader.GetInt32(ordPrepOrder);
			}
			Int32 ordBlockNumber = reader.GetOrdinal("BlockNumber");
			if (!reader.IsDBNull(ordBlockNumber))
			{
				// BlockNumber is the only 16-bit read, so the column has to be a small integer for
				// GetInt16 to succeed.
				jobsampleprep.BlockNumber = reader.GetInt16(ordBlockNumber);
			}
			Int32 ordLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordLocationID))
			{
				jobsampleprep.LocationID = reader.GetInt32(ordLocationID);
			}
			Int32 ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				jobsampleprep.Flags = reader.GetInt32(ordFlags);
			}
			Int32 ordSampleID = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(ordSampleID))
			{
				// SampleID is read as 64-bit, like JobID above.
				jobsampleprep.SampleID = reader.GetInt64(ordSampleID);
			}
			Int32 ordPrepFinishedDate = reader.GetOrdinal("PrepFinishedDate");
			if (!reader.IsDBNull(ordPrepFinishedDate))
			{
				// The date columns from here down follow one pattern: a value is copied as
				// DateTime?, and a NULL one is skipped.
				jobsampleprep.PrepFinishedDate = (System.DateTime?)reader.GetDateTime(ordPrepFinishedDate);
			}
			Int32 ordPrepFinishedBy = reader.GetOrdinal("PrepFinishedBy");
			if (!reader.IsDBNull(ordPrepFinishedBy))
			{
				// The "By" columns are plain strings stored as read; an empty string is kept, and
				// only NULL is skipped.
				jobsampleprep.PrepFinishedBy = reader.GetString(ordPrepFinishedBy);
			}
			Int32 ordSetupBy = reader.GetOrdinal("SetupBy");
			if (!reader.IsDBNull(ordSetupBy))
			{
				jobsampleprep.SetupBy = reader.GetString(ordSetupBy);
			}
			Int32 ordSetupOn = reader.GetOrdinal("SetupOn");
			if (!reader.IsDBNull(ordSetupOn))
			{
				jobsampleprep.SetupOn = (System.DateTime?)reader.GetDateTime(ordSetupOn);
			}
			Int32 ordPreppedBy = reader.GetOrdinal("PreppedBy");
			if (!reader.IsDBNull(ordPreppedBy))
			{
				jobsampleprep.PreppedBy = reader.GetString(ordPreppedBy);
			}
			Int32 ordPreppedOn = reader.GetOrdinal("PreppedOn");
			if (!reader.IsDBNull(ordPreppedOn))
			{
				jobsampleprep.PreppedOn = (System.DateTime?)reader.GetDateTime(ordPreppedOn);
			}
			Int32 ordCheckedBy = reader.GetOrdinal("CheckedBy");
			if (!reader.IsDBNull(ordCheckedBy))
			{
				jobsampleprep.CheckedBy = reader.GetString(ordCheckedBy);
			}
			Int32 ordCheckedOn = reader.GetOrdinal("CheckedOn");
			if (!reader.IsDBNull(ordCheckedOn))
			{
				jobsampleprep.CheckedOn = (System.DateTime?)reader.GetDateTime(ordCheckedOn);
			}
			Int32 ordTeam = reader.GetOrdinal("Team");
			if (!reader.IsDBNull(ordTeam))
			{
				jobsampleprep.Team = reader.GetString(ordTeam);
			}
			Int32 ordIsActivatedOn = reader.GetOrdinal("IsActivatedOn");
			if (!reader.IsDBNull(ordIsActivatedOn))
			{
				// IsActivatedOn is read as a date, not a boolean, despite its name.
				jobsampleprep.IsActivatedOn = (System.DateTime?)reader.GetDateTime(ordIsActivatedOn);
			}
			Int32 ordTargetDate = reader.GetOrdinal("TargetDate");
			if (!reader.IsDBNull(ordTargetDate))
			{
				jobsampleprep.TargetDate = (System.DateTime?)reader.GetDateTime(ordTargetDate);
			}
			Int32 ordGradeName = reader.GetOrdinal("GradeName");
			if (!reader.IsDBNull(ordGradeName))
			{
				// GradeName and ProductName are plain text columns read along with the preparation
				// fields.
				jobsampleprep.GradeName = reader.GetString(ordGradeName);
			}
			Int32 ordProductName = reader.GetOrdinal("ProductName");
			if (!reader.IsDBNull(ordProductName))
			{
				jobsampleprep.ProductName = reader.GetString(ordProductName);
			}
			Int32 ordStorageItemID = reader.GetOrdinal("StorageItemID");
			if (!reader.IsDBNull(ordStorageItemID))
			{
				// StorageItemID is the last column read; an entity built from a row where it is
				// NULL keeps its starting value.
				jobsampleprep.StorageItemID = reader.GetInt32(ordStorageItemID);
			}

			// The entity is returned even when every column was NULL, in which case it holds only
			// its starting values.
			return jobsampleprep;
		}

		#endregion

	}
}
