/*
 * Builds one JobSamplePreparation entity from the current row of a data reader. Each column is
 * looked up by name, checked for database null, and copied into the matching property with a
 * getter of the column's type. The method never calls Read, so the caller must move the reader
 * onto a row first and call Construct once per row. The columns read here include job, client,
 * sample and audit fields beyond those the insert factory writes. A selection query feeding this
 * factory must return every column named below.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for constructing JobSamplePreparation objects.
	/// </summary>
	internal sealed class GetJobSamplePreparationByJobSamplePreparationIDFactory : IDomainObjectFactory<JobSamplePreparation>
	{
		/// <summary>
		/// Constructs an instance of JobSamplePreparation.
		/// </summary>
		/// <param name="reader">The data reader from which to extract the data.</param>
		/// <returns>A populated instance of JobSamplePreparation.</returns>
		public JobSamplePreparation Construct(IDataReader reader)
		{
			// A fresh entity is built for each row, so a column that holds database null leaves
			// its property at whatever value the entity starts with, rather than a value from an
			// earlier row.
			JobSamplePreparation jobSamplePreparation = new JobSamplePreparation();

			// One ordinal variable is reused for every column; each block sets it again before
			// reading, so no value carries over between blocks.
			int ordinal;

			// Each block looks a column up by name, so the query's column order does not matter,
			// but the name must exist in the result set. The IsDBNull check comes first because
			// the typed getters cannot return null for a database null value.
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.CreatedBy = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.CreatedOn = reader.GetDateTime(ordinal);

			ordinal = reader.GetOrdinal("CrusherID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.CrusherID = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("CrushingStatus");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.CrushingStatus = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("DryingStatusID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.DryingStatusID = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("DryingTime");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.DryingTime = reader.GetInt32(ordinal);

			// JobID is read as a 64-bit integer, unlike most IDs here, which use GetInt32; the
			// insert factory sends it as DbType.Int64 to match.
			ordinal = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.JobID = reader.GetInt64(ordinal);

			ordinal = reader.GetOrdinal("JobStatusID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.JobStatusID = reader.GetInt32(ordinal);
            
			ordinal = reader.GetOrdinal("JobName");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.JobName = reader.GetString(ordinal);

			// The entity's own key is read here. It is also the value the insert factory later
			// fills in from the stored procedure's output parameter.
			ordinal = reader.GetOrdinal("JobSamplePreparationID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.JobSamplePreparationID = reader.GetInt32(ordinal);

			// Flag columns are read with GetBoolean, so the column must hold a boolean (bit) value
			// for this getter.
			ordinal = reader.GetOrdinal("LabelPrintingDone");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.LabelPrintingDone = reader.GetBoolean(ordinal);

			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.LastUpdatedBy = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.LastUpdatedOn = reader.GetDateTime(ordinal);

			ordinal = reader.GetOrdinal("OvenInTime");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.OvenInTime = reader.GetDateTime(ordinal);

			ordinal = reader.GetOrdinal("OvenOutTime");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.OvenOutTime = reader.GetDateTime(ordinal);

			ordinal = reader.GetOrdinal("PacketAndBoxStatus");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PacketAndBoxStatus = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("PreparationLocationID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PreparationLocationID = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("PreparationMode");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PreparationMode = reader.GetBoolean(ordinal);

			ordinal = reader.GetOrdinal("PreWeighingStatus");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PreWeighingStatus = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("PulverizerID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PulverizerID = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("PulverizerStatusID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PulverizerStatusID = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("SieveSpecification");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.SieveSpecification = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("SampleCount");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.SampleCount = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("SplitSampleCount");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.SplitSampleCount = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("WeighedSampleCount");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.WeighedSampleCount = reader.GetInt32(ordinal);

			// JobMessageCount, JobOvens, ClientName, ClientID, DateReceived and Age are filled
			// here but are not parameters of the insert command. They come only from the selection
			// query's result.
			ordinal = reader.GetOrdinal("JobMessageCount");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.JobMessageCount = reader.GetInt32(ordinal);
			ordinal = reader.GetOrdinal("JobOvens");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.JobOvens = reader.GetString(ordinal);
			ordinal = reader.GetOrdinal("ClientName");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.ClientName = reader.GetString(ordinal);
			ordinal = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.ClientID = reader.GetInt32(ordinal);
			// The column is named JobPriority but fills the property JobPriorityStatusID. Renaming
			// either the column or the property must keep this pairing by hand.
			ordinal = reader.GetOrdinal("JobPriority");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.JobPriorityStatusID = reader.GetInt32(ordinal);
			ordinal = reader.GetOrdinal("DateReceived");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.DateReceived = reader.GetDateTime(ordinal);
			ordinal = reader.GetOrdinal("Age");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.Age = reader.GetInt32(ordinal);
			ordinal = reader.GetOrdinal("PrepOrder");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PrepOrder = reader.GetInt32(ordinal);
			// BlockNumber is read with GetInt16, so the column must be a 16-bit integer; the
			// insert factory also sends it as DbType.Int16.
			ordinal = reader.GetOrdinal("BlockNumber");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.BlockNumber = reader.GetInt16(ordinal);
			ordinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.LocationID = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.Flags = reader.GetInt32(ordinal);

			// SampleID is read as a 64-bit integer, matching the DbType.Int64 the insert factory
			// uses for the sampleID parameter.
			ordinal = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.SampleID = reader.GetInt64(ordinal);

			ordinal = reader.GetOrdinal("ClientSampleNo");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.ClientSampleNo = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("PrepFinishedDate");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PrepFinishedDate = reader.GetDateTime(ordinal);
			ordinal = reader.GetOrdinal("SpecType");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.SpecType = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("PrepFinishedBy");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PrepFinishedBy = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("SetupBy");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.SetupBy = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("SetupOn");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.SetupOn = reader.GetDateTime(ordinal);

			ordinal = reader.GetOrdinal("PreppedBy");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PreppedBy = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("PreppedOn");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.PreppedOn = reader.GetDateTime(ordinal);

			ordinal = reader.GetOrdinal("CheckedBy");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.CheckedBy = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("CheckedOn");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.CheckedOn = reader.GetDateTime(ordinal);
			
			ordinal = reader.GetOrdinal("Team");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.Team = reader.GetString(ordinal);
			// IsActivatedOn and TargetDate are date columns. Like every other column here, they
			// are copied only when the column holds a value.
			ordinal = reader.GetOrdinal("IsActivatedOn");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.IsActivatedOn = reader.GetDateTime(ordinal);

            
			ordinal = reader.GetOrdinal("TargetDate");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.TargetDate = reader.GetDateTime(ordinal);


			// GradeName and ProductName are text columns filled only on reads; the insert command
			// has no parameter for them.
			ordinal = reader.GetOrdinal("GradeName");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.GradeName = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("ProductName");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.ProductName = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("StorageItemID");
			if (!reader.IsDBNull(ordinal))
				jobSamplePreparation.StorageItemID = reader.GetInt32(ordinal);
			// The reader is left on the same row; moving to the next row and closing the reader
			// stay with the caller.
			return jobSamplePreparation;
		}
	}
}
