/*
 * Builds one JobTrackingWorkflow from the current reader row.
 * JobTrackingWorkflowRepository.ProcessManyJobTrackingWorkflowXML passes this factory to Find
 * together with the selection factory that runs the ProcessManyJobTrackingWorkflowXML procedure
 * with an XML parameter. Fifteen columns are copied by name, each only when it is not NULL. Column
 * order does not matter, but all fifteen names must be present in the procedure's result. The
 * typed reads define the expected column types: two 64-bit IDs, one boolean, four strings and
 * eight 32-bit integers.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates a new <see cref="JobTrackingWorkflow"/> object from a <see cref="IDataReader"/>.
	/// </summary>
	internal class ProcessManyJobTrackingWorkflowXMLFactory : IDomainObjectFactory<JobTrackingWorkflow>
	{

		/// <summary>
		/// Constructs a new <see cref="JobTrackingWorkflow"/> using the specified <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> containing the <see cref="JobTrackingWorkflow"/> data.</param>
		/// <returns>A new <see cref="JobTrackingWorkflow"/> object containing the data from the specified <paramref name="reader"/>.</returns>
		public JobTrackingWorkflow Construct(IDataReader reader)
		{
			// A new object is created per row, so values never leak from one row to the next. A
			// column that is NULL leaves its property at the object's starting value.
			JobTrackingWorkflow jobTrackingWorkflow = new JobTrackingWorkflow();
			// Every column is looked up by name. If the procedure's result lacks any of these
			// fifteen names, GetOrdinal fails and no object is produced for the row.
			int analysisLocationIDColumnIndex = reader.GetOrdinal("AnalysisLocationID");
			if (!reader.IsDBNull(analysisLocationIDColumnIndex))
			{
				jobTrackingWorkflow.AnalysisLocationID = reader.GetInt32(analysisLocationIDColumnIndex);
			}
			int connectingStringColumnIndex = reader.GetOrdinal("ConnectingString");
			if (!reader.IsDBNull(connectingStringColumnIndex))
			{
				jobTrackingWorkflow.ConnectingString = reader.GetString(connectingStringColumnIndex);
			}
			int inputFromTrackingProcessIDColumnIndex = reader.GetOrdinal("InputFromTrackingProcessID");
			if (!reader.IsDBNull(inputFromTrackingProcessIDColumnIndex))
			{
				jobTrackingWorkflow.InputFromTrackingProcessID = reader.GetInt32(inputFromTrackingProcessIDColumnIndex);
			}
			int isValidColumnIndex = reader.GetOrdinal("IsValid");
			if (!reader.IsDBNull(isValidColumnIndex))
			{
				// IsValid must be a boolean (bit) column, because GetBoolean does not convert from
				// numbers or text.
				jobTrackingWorkflow.IsValid = reader.GetBoolean(isValidColumnIndex);
			}
			int jobIDColumnIndex = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(jobIDColumnIndex))
			{
				// JobID is read as 64-bit. This matches the DbType.Int64 that the update, search
				// and XML insert factories use for the same field.
				jobTrackingWorkflow.JobID = reader.GetInt64(jobIDColumnIndex);
			}
			int jobTrackingWorkflowIDColumnIndex = reader.GetOrdinal("JobTrackingWorkflowID");
			if (!reader.IsDBNull(jobTrackingWorkflowIDColumnIndex))
			{
				// JobTrackingWorkflowID is also 64-bit, the same type the delete factory and
				// Remove use for the ID.
				jobTrackingWorkflow.JobTrackingWorkflowID = reader.GetInt64(jobTrackingWorkflowIDColumnIndex);
			}
			int parentTrackingProcessIDColumnIndex = reader.GetOrdinal("ParentTrackingProcessID");
			if (!reader.IsDBNull(parentTrackingProcessIDColumnIndex))
			{
				jobTrackingWorkflow.ParentTrackingProcessID = reader.GetInt32(parentTrackingProcessIDColumnIndex);
			}
			int sequenceColumnIndex = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(sequenceColumnIndex))
			{
				jobTrackingWorkflow.Sequence = reader.GetInt32(sequenceColumnIndex);
			}
			int trackingProcessIDColumnIndex = reader.GetOrdinal("TrackingProcessID");
			if (!reader.IsDBNull(trackingProcessIDColumnIndex))
			{
				jobTrackingWorkflow.TrackingProcessID = reader.GetInt32(trackingProcessIDColumnIndex);
			}
			// ActionRequired is read here, but it is not among the parameters
			// JobTrackingWorkflowUpdateFactory adds to its command.
			int actionRequiredColumnIndex = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequiredColumnIndex))
			{
				jobTrackingWorkflow.ActionRequired = reader.GetString(actionRequiredColumnIndex);
			}
			int workCenterIDColumnIndex = reader.GetOrdinal("WorkCenterID");
			if (!reader.IsDBNull(workCenterIDColumnIndex))
			{
				// The update factory tests WorkCenterID against null before sending it. A NULL
				// column here therefore leaves the property in the state that test examines.
				jobTrackingWorkflow.WorkCenterID = reader.GetInt32(workCenterIDColumnIndex);
			}
			int schemeIDColumnIndex = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(schemeIDColumnIndex))
			{
				jobTrackingWorkflow.SchemeID = reader.GetInt32(schemeIDColumnIndex);
			}
			int belongsToColumnIndex = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsToColumnIndex))
			{
				jobTrackingWorkflow.BelongsTo = reader.GetString(belongsToColumnIndex);
			}
			int recordIDColumnIndex = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDColumnIndex))
			{
				jobTrackingWorkflow.RecordID = reader.GetString(recordIDColumnIndex);
			}
			int flagsColumnIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsColumnIndex))
			{
				// Flags is copied as a single 32-bit integer, matching the DbType.Int32 the update
				// factory sends.
				jobTrackingWorkflow.Flags = reader.GetInt32(flagsColumnIndex);
			}
			// Always returns an object, never null, even if every column in the row was NULL.
			return jobTrackingWorkflow;
		}
	}
}
