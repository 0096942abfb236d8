/*
 * Turns the current row of a data reader into a JobTrackingWorkflowDependency by copying eight
 * columns, by name, into matching properties. Each column is located by name and read with the
 * getter for its expected type. A database null skips the assignment, so the property keeps the
 * value the new entity starts with.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Text;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromJobTrackingWorkflowDependencyFactory : IDomainObjectFactory<global::BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Needs a reader already positioned on a row; GetOrdinal throws if any of the eight
		/// columns is absent from the result set.
		/// </summary>
		public global::BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency Construct(IDataReader reader)
		{
			global::BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency jobTrackingWorkflowDependency = new global::BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency();
			int ordinal;
			
			ordinal = reader.GetOrdinal("JobTrackingWorkflowDependencyID");
			if (!reader.IsDBNull(ordinal))
			{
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
				// BelongsTo and RecordID are read as strings, so RecordID is not treated as a
				// numeric key here, even though the other ID columns are.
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
