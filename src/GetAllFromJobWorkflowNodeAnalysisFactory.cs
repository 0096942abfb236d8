/*
 * Builds one JobWorkflowNodeAnalysis entity from the current row of a data reader, for the stored
 * procedure that returns every row. Each column is looked up by name, checked for database null,
 * and read with a typed getter. A null column leaves the matching property as the new entity has
 * it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromJobWorkflowNodeAnalysisFactory : IDomainObjectFactory<JobWorkflowNodeAnalysis>
	{
		/// <summary>
		/// Reads only the reader's current row and doesn't advance it; the caller moves the reader
		/// and calls this once per row. GetOrdinal throws if a named column is missing from the
		/// result set.
		/// </summary>
		public JobWorkflowNodeAnalysis Construct(IDataReader reader)
		{
			JobWorkflowNodeAnalysis jobWorkflowNodeAnalysis = new JobWorkflowNodeAnalysis();
			int jobWorkflowNodeAnalysisIDOrdinal = reader.GetOrdinal("JobWorkflowNodeAnalysisID");
			if (!reader.IsDBNull(jobWorkflowNodeAnalysisIDOrdinal))
			{
				jobWorkflowNodeAnalysis.JobWorkflowNodeAnalysisID = reader.GetInt32(jobWorkflowNodeAnalysisIDOrdinal);
			}
			int workflowNodeAnalysisIDOrdinal = reader.GetOrdinal("WorkflowNodeAnalysisID");
			if (!reader.IsDBNull(workflowNodeAnalysisIDOrdinal))
			{
				jobWorkflowNodeAnalysis.WorkflowNodeAnalysisID = reader.GetInt32(workflowNodeAnalysisIDOrdinal);
			}
			int jobIDOrdinal = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(jobIDOrdinal))
			{
				// JobID is read with GetInt64, so the column must hold a 64-bit integer. Every
				// other numeric column here is read as a 32-bit integer.
				jobWorkflowNodeAnalysis.JobID = reader.GetInt64(jobIDOrdinal);
			}
			int jobWorkflowNodeIDOrdinal = reader.GetOrdinal("JobWorkflowNodeID");
			if (!reader.IsDBNull(jobWorkflowNodeIDOrdinal))
			{
				// Nullable properties get an explicit wrapper. A database null skips the
				// assignment rather than writing null.
				jobWorkflowNodeAnalysis.JobWorkflowNodeID = new int?(reader.GetInt32(jobWorkflowNodeIDOrdinal));
			}
			int schemeIDOrdinal = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(schemeIDOrdinal))
			{
				jobWorkflowNodeAnalysis.SchemeID = new int?(reader.GetInt32(schemeIDOrdinal));
			}
			int instructionOrdinal = reader.GetOrdinal("Instruction");
			if (!reader.IsDBNull(instructionOrdinal))
			{
				jobWorkflowNodeAnalysis.Instruction = reader.GetString(instructionOrdinal);
			}
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				jobWorkflowNodeAnalysis.Flags = new int?(reader.GetInt32(flagsOrdinal));
			}
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				jobWorkflowNodeAnalysis.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				jobWorkflowNodeAnalysis.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				jobWorkflowNodeAnalysis.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				jobWorkflowNodeAnalysis.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				jobWorkflowNodeAnalysis.LastUpdatedOn = new DateTime?(reader.GetDateTime(lastUpdatedOnOrdinal));
			}
			return jobWorkflowNodeAnalysis;
		}
	}
}
