/*
 * Turns the current row of a data reader into a JobSamplePreparation. It looks up each column by
 * name, skips columns holding DB null, and copies the rest with a typed getter. The reader must
 * already be positioned on a row, and this method neither advances nor closes it. Every listed
 * column must exist in the result set, because GetOrdinal runs for each one whether or not the
 * value is null. A null column leaves its property at whatever value a new JobSamplePreparation
 * holds.
 */
using System;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobSamplePreparationByCustomSearchOptionsFactory : IDomainObjectFactory<JobSamplePreparation>
	{
		/// <summary>
		/// Returns a new object on each call, so results built from different rows never share an
		/// instance.
		/// </summary>
		public JobSamplePreparation Construct(System.Data.IDataReader reader)
		{
			JobSamplePreparation sReturn = new JobSamplePreparation();
			// Reused for every column; it holds the ordinal of the column being read at that
			// moment.
			int iIndex;

			// Each block follows the same steps: resolve the ordinal, test for DB null, then read
			// with the getter that matches the column's stored type.
			iIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.CreatedBy = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(iIndex))
			{
				// The cast to DateTime? fits the value to a nullable property; null rows never
				// reach this line, so a null column leaves the default in place.
				sReturn.CreatedOn = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("CrusherID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.CrusherID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("CrushingStatus");
			if (!reader.IsDBNull(iIndex))
			{
				// Status columns such as CrushingStatus and DryingStatusID are plain 32-bit
				// integers, and this method does not interpret their values.
				sReturn.CrushingStatus = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("DryingStatusID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.DryingStatusID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("DryingTime");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.DryingTime = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(iIndex))
			{
				// JobID is read with GetInt64, so the column must hold a 64-bit integer for the
				// typed getter to succeed.
				sReturn.JobID = reader.GetInt64(iIndex);
			}
			iIndex = reader.GetOrdinal("JobStatusID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.JobStatusID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("JobName");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.JobName = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("JobSamplePreparationID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.JobSamplePreparationID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("LabelPrintingDone");
			if (!reader.IsDBNull(iIndex))
			{
				// Bit columns come through GetBoolean; LabelPrintingDone and SizingDone stay unset
				// when their column is null.
				sReturn.LabelPrintingDone = reader.GetBoolean(iIndex);
			}
			iIndex = reader.GetOrdinal("SizingDone");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.SizingDone = reader.GetBoolean(iIndex);
			}
			iIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.LastUpdatedBy = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(iIndex))
			{
				if (!reader.IsDBNull(iIndex)) sReturn.LastUpdatedOn = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("OvenInTime");
			if (!reader.IsDBNull(iIndex))
			{
				if (!reader.IsDBNull(iIndex)) sReturn.OvenInTime = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("OvenOutTime");
			if (!reader.IsDBNull(iIndex))
			{
				if (!reader.IsDBNull(iIndex)) sReturn.OvenOutTime = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("PacketAndBoxStatus");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.PacketAndBoxStatus = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("PreparationLocationID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.PreparationLocationID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("PreparationMode");
			if (!reader.IsDBNull(iIndex))
			{
				// PreparationMode is read as a boolean, so this column can only yield true or
				// false.
				sReturn.PreparationMode = reader.GetBoolean(iIndex);
			}
			iIndex = reader.GetOrdinal("PreWeighingStatus");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.PreWeighingStatus = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("PulverizerID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.PulverizerID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("PulverizerStatusID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.PulverizerStatusID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("SieveSpecification");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.SieveSpecification = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("SampleCount");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.SampleCount = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("SplitSampleCount");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.SplitSampleCount = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("WeighedSampleCount");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.WeighedSampleCount = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("JobMessageCount");
			if (!reader.IsDBNull(iIndex))
			{
				// Counts such as SampleCount, SplitSampleCount, WeighedSampleCount and
				// JobMessageCount are copied as 32-bit integers with no arithmetic done on them
				// here.
				sReturn.JobMessageCount = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("JobOvens");
			if (!reader.IsDBNull(iIndex))
			{
				// JobOvens is kept as the single string stored in the row; this method does not
				// split it.
				sReturn.JobOvens = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("ClientName");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.ClientName = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.ClientID = reader.GetInt32(iIndex);
			}
			// The column is named JobPriority but fills JobPriorityStatusID, so renaming either
			// side breaks this pairing.
			iIndex = reader.GetOrdinal("JobPriority");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.JobPriorityStatusID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("DateReceived");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.DateReceived = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("Age");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.Age = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("PrepOrder");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.PrepOrder = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("BlockNumber");
			if (!reader.IsDBNull(iIndex))
			{
				// BlockNumber is read with GetInt16, so the column must hold a 16-bit integer; a
				// wider column type fails at this call.
				sReturn.BlockNumber = reader.GetInt16(iIndex);
			}
			iIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.LocationID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.Flags = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(iIndex))
			{
				// SampleID, like JobID, is read as a 64-bit integer.
				sReturn.SampleID = reader.GetInt64(iIndex);
			}
			iIndex = reader.GetOrdinal("ClientSampleNo");
			if (!reader.IsDBNull(iIndex))
			{
				// ClientSampleNo stays a string, matching the string filter of the same name on
				// the search identity.
				sReturn.ClientSampleNo = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("PrepFinishedDate");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.PrepFinishedDate = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("WorkTypeID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.WorkTypeID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("EstimatedDaysToFinish");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.EstimatedDaysToFinish = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("CoalTypeID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.CoalTypeID = reader.GetInt32(iIndex);
			}
			iIndex = reader.GetOrdinal("SpecType");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.SpecType = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("PrepFinishedBy");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.PrepFinishedBy = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("SetupBy");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.SetupBy = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("SetupOn");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.SetupOn = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("PreppedBy");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.PreppedBy = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("PreppedOn");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.PreppedOn = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("CheckedBy");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.CheckedBy = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("CheckedOn");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.CheckedOn = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("Team");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.Team = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("IsActivatedOn");
			if (!reader.IsDBNull(iIndex))
			{
				// The remaining dates, such as IsActivatedOn and TargetDate, follow the same
				// nullable cast as the other audit and workflow dates.
				sReturn.IsActivatedOn = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("TargetDate");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.TargetDate = (DateTime?)reader.GetDateTime(iIndex);
			}
			iIndex = reader.GetOrdinal("GradeName");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.GradeName = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("ProductName");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.ProductName = reader.GetString(iIndex);
			}
			iIndex = reader.GetOrdinal("StorageItemID");
			if (!reader.IsDBNull(iIndex))
			{
				sReturn.StorageItemID = reader.GetInt32(iIndex);
			}
			// Returns the filled object; properties whose columns were null are left untouched
			// rather than set to null explicitly.
			return sReturn;
		}
	}
}
