/*
 * Builds one JobWorkflowNodeAnalysis entity from the current row returned by the lookup-by-ID
 * stored procedure. The column set and reading rules match the get-all factory in this namespace:
 * each column is found by name, skipped on database null, and read with a typed getter.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisIDFactory : IDomainObjectFactory<JobWorkflowNodeAnalysis>
	{
		/// <summary>
		/// Works on the reader's current row only; the caller positions the reader. GetOrdinal
		/// throws for any column the procedure doesn't return, so the result set must keep all
		/// twelve named columns.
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
				// GetInt64 needs a 64-bit integer column; a mismatched column type makes the typed
				// read fail.
				jobWorkflowNodeAnalysis.JobID = reader.GetInt64(jobIDOrdinal);
			}
			int jobWorkflowNodeIDOrdinal = reader.GetOrdinal("JobWorkflowNodeID");
			if (!reader.IsDBNull(jobWorkflowNodeIDOrdinal))
			{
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
				// DateTime values are wrapped as nullable. When the column is null, the property
				// keeps its initial value instead of being set.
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
