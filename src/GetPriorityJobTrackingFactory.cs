using System.Data;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to implement the construction of a list of GetPriorityJobTracking object.
	/// </summary>
	internal sealed class GetPriorityJobTrackingFactory : IDomainObjectFactory<JobPriorityTrackingStatus>
	{
		/// <summary>
		/// A factory that is used construct an ordinary object that will be returned back to the application.
		/// </summary>
		/// <param name="reader">
		/// The data table provided.  This method does not take ownership of this data reader, so do not dispose of it.
		/// </param>
		/// <returns>
		/// A JobPriorityTrackingStatus object if the data reader contains a valid row, otherwise null.
		/// </returns>
		public JobPriorityTrackingStatus Construct(IDataReader reader)
		{
			// A new object is returned for every row, never null. Columns that hold DBNull leave
			// their properties at the default.
			JobPriorityTrackingStatus jobPriorityTrackingStatus = new JobPriorityTrackingStatus();
			
			// GetOrdinal throws if the result set lacks the column. Every column read here must
			// therefore be returned by the procedure.
			int jobIDIndex = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDIndex))
            {
			    // GetInt64 needs the column to be a bigint. A narrower integer type causes an
			    // InvalidCastException.
			    jobPriorityTrackingStatus.JobID = reader.GetInt64(jobIDIndex);
            }

			int trackingProcessNameIndex = reader.GetOrdinal("TrackingProcessName");
            if (!reader.IsDBNull(trackingProcessNameIndex))
            {
			    jobPriorityTrackingStatus.TrackingProcessName = reader.GetString(trackingProcessNameIndex);
            }

			// The column name is spelled "ConnectingString" and must match the procedure's result
			// set exactly.
			int connectingStringIndex = reader.GetOrdinal("ConnectingString");
            if (!reader.IsDBNull(connectingStringIndex))
            {
			    jobPriorityTrackingStatus.ConnectingString = reader.GetString(connectingStringIndex);
            }

			int analysisLocationIDIndex = reader.GetOrdinal("AnalysisLocationID");
            if (!reader.IsDBNull(analysisLocationIDIndex))
            {
			    jobPriorityTrackingStatus.AnalysisLocationID = reader.GetInt32(analysisLocationIDIndex);
            }

			int trackingProcessIDIndex = reader.GetOrdinal("TrackingProcessID");
            if (!reader.IsDBNull(trackingProcessIDIndex))
            {
			    jobPriorityTrackingStatus.TrackingProcessID = reader.GetInt32(trackingProcessIDIndex);
            }

			int currentJobTrackingWorkflowDetailIDIndex = reader.GetOrdinal("CurrentJobTrackingWorkflowDetailID");
            if (!reader.IsDBNull(currentJobTrackingWorkflowDetailIDIndex))
            {
			    jobPriorityTrackingStatus.CurrentJobTrackingWorkflowDetailID = reader.GetInt32(currentJobTrackingWorkflowDetailIDIndex);
            }

			int statusIDIndex = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(statusIDIndex))
            {
			    jobPriorityTrackingStatus.StatusID = reader.GetInt32(statusIDIndex);
            }

			int statusNameIndex = reader.GetOrdinal("StatusName");
            if (!reader.IsDBNull(statusNameIndex))
            {
			    jobPriorityTrackingStatus.StatusName = reader.GetString(statusNameIndex);
            }

			int updatedByIndex = reader.GetOrdinal("UpdatedBy");
            if (!reader.IsDBNull(updatedByIndex))
            {
			    jobPriorityTrackingStatus.UpdatedBy = reader.GetString(updatedByIndex);
            }

			int updatedOnIndex = reader.GetOrdinal("UpdatedOn");
            if (!reader.IsDBNull(updatedOnIndex))
            {
			    // The typed getters do not convert between types, so each column's SQL type must
			    // match the getter used for it.
			    jobPriorityTrackingStatus.UpdatedOn = reader.GetDateTime(updatedOnIndex);
            }
			
			return jobPriorityTrackingStatus;
		}
	}
}
