/*
 * Turns the current row of the GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyID
 * result into a JobTrackingWorkflowDependency, reading the same eight columns as the all-rows
 * factory. Each column is located by name and read with the getter that matches its expected type.
 * A database null skips the assignment.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Text;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyIDFactory : IDomainObjectFactory<global::BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Needs a reader positioned on a row. If a column such as CreatedOn is absent, GetOrdinal
		/// throws, and a value of another type makes the typed getter fail.
		/// </summary>
		public global::BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency Construct(IDataReader reader)
		{
			global::BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency jobTrackingWorkflowDependency = new global::BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency();
			int ordinal;
			
			ordinal = reader.GetOrdinal("JobTrackingWorkflowDependencyID");
			if (!reader.IsDBNull(ordinal))
			{
				// JobTrackingWorkflowDependencyID and JobTrackingWorkflowID are both read as
				// 64-bit integers, while StatusID in the next step is 32-bit.
				jobTrackingWorkflowDependency.JobTrackingWorkflowDependencyID = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("JobTrackingWorkflowID");
			if (!reader.IsDBNull(ordinal))
			{
				jobTrackingWorkflowDependency.JobTrackingWorkflowID = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(ordinal))
			{
				jobTrackingWorkflowDependency.StatusID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(ordinal))
			{
				jobTrackingWorkflowDependency.BelongsTo = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(ordinal))
			{
				jobTrackingWorkflowDependency.RecordID = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordinal))
			{
				jobTrackingWorkflowDependency.Description = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				jobTrackingWorkflowDependency.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				jobTrackingWorkflowDependency.CreatedOn = reader.GetDateTime(ordinal);
			}

			return jobTrackingWorkflowDependency;
		}

		#endregion
	}
}
