/*
 * Builds a JobWorkflow entity from the current row of the reader returned by the lookup by
 * JobWorkflowID. Each column is found by name, tested for a database null, and copied with a typed
 * getter, so a null column leaves its property untouched. Construct does not advance the reader
 * itself; whatever executes the command must position it on a row first.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Description:	This class is responsible for creating a collection of 
	/// JobWorkflow BusinessEntity domain objects as the result 
	/// of a GetJobWorkflowByJobWorkflowID query.
	/// </summary>
	internal sealed class GetJobWorkflowByJobWorkflowIDFactory : IDomainObjectFactory<JobWorkflow>
	{
		/// <summary>
		/// This method simply creates a new JobWorkflow entity from a row in the IDataReader.
		/// </summary>
		/// <param name="reader">Represents a row from the JobWorkflow table</param>
		/// <returns>A JobWorkflow domain entity.</returns>
		public JobWorkflow Construct(IDataReader reader)
		{
			// A new entity is created per row, so no state is shared between calls and the factory
			// can be reused.
			JobWorkflow jobWorkflow = new JobWorkflow();

			// GetOrdinal throws IndexOutOfRangeException if the procedure's result lacks this
			// column, so column names here must match the procedure exactly.
			int jobWorkflowIDOrdinal = reader.GetOrdinal("JobWorkflowID");
			if (!reader.IsDBNull(jobWorkflowIDOrdinal))
				jobWorkflow.JobWorkflowID = reader.GetInt32(jobWorkflowIDOrdinal);

			int workflowIDOrdinal = reader.GetOrdinal("WorkflowID");
			if (!reader.IsDBNull(workflowIDOrdinal))
				jobWorkflow.WorkflowID = reader.GetInt32(workflowIDOrdinal);

			// JobID is read with GetInt64 while the other keys use GetInt32; the column type must
			// match each getter.
			int jobIDOrdinal = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(jobIDOrdinal))
				jobWorkflow.JobID = reader.GetInt64(jobIDOrdinal);

			int workflowNameOrdinal = reader.GetOrdinal("WorkflowName");
			if (!reader.IsDBNull(workflowNameOrdinal))
				jobWorkflow.WorkflowName = reader.GetString(workflowNameOrdinal);

			int clientIDOrdinal = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(clientIDOrdinal))
				jobWorkflow.ClientID = reader.GetInt32(clientIDOrdinal);

			int programNameOrdinal = reader.GetOrdinal("ProgramName");
			if (!reader.IsDBNull(programNameOrdinal))
				jobWorkflow.ProgramName = reader.GetString(programNameOrdinal);

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
				jobWorkflow.Flags = reader.GetInt32(flagsOrdinal);

			int approvedByOrdinal = reader.GetOrdinal("ApprovedBy");
			if (!reader.IsDBNull(approvedByOrdinal))
				jobWorkflow.ApprovedBy = reader.GetString(approvedByOrdinal);

			// Only a non-null date is assigned, so an entity read from a row without an approval
			// date keeps its default ApprovedOn.
			int approvedOnOrdinal = reader.GetOrdinal("ApprovedOn");
			if (!reader.IsDBNull(approvedOnOrdinal))
				jobWorkflow.ApprovedOn = reader.GetDateTime(approvedOnOrdinal);

			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
				jobWorkflow.LocationID = reader.GetInt32(locationIDOrdinal);

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
				jobWorkflow.CreatedBy = reader.GetString(createdByOrdinal);

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
				jobWorkflow.CreatedOn = reader.GetDateTime(createdOnOrdinal);

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
				jobWorkflow.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				jobWorkflow.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

			// When every column is null the caller still gets an entity, filled only with
			// defaults.
			return jobWorkflow;
		}
	}
}
