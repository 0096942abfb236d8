/*
 * Turns one row of the JobWorkflow search result into a JobWorkflow entity. Besides the regular
 * JobWorkflow columns it reads RCount, so the search procedure's result must include that column
 * on every row. Each value is copied only when the column is not a database null. Construct reads
 * the reader's current row and leaves advancing it to the caller.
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
	/// Description: 	This class is responsible for creating a collection of 
	/// JobWorkflow BusinessEntity domain objects as the result 
	/// of a user query on the JobWorkflowSearch page..
	/// </summary>
	internal class GetJobWorkflowSearchFactory : IDomainObjectFactory<JobWorkflow>
	{
        /// <summary>
        /// This method simply creates a new JobWorkflow entity from a row in the IDataReader.
        /// </summary>
        /// <param name="reader">Represents a row from the JobWorkflow table</param>
        /// <returns>A JobWorkflow domain entity.</returns>
        public JobWorkflow Construct(IDataReader reader)
		{
			// Properties whose columns are null stay at the values the JobWorkflow constructor
			// sets.
			JobWorkflow jobWorkflow = new JobWorkflow();

			// RCount is read from the same row as the record data, so it is repeated on each row
			// the search returns; without this column GetOrdinal throws.
			int rCountOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountOrdinal))
				jobWorkflow.RCount = reader.GetInt32(rCountOrdinal);

			// The remaining columns follow the same name-lookup, null-check, typed-read pattern as
			// the plain JobWorkflow mappers.
			int jobWorkflowIDOrdinal = reader.GetOrdinal("JobWorkflowID");
			if (!reader.IsDBNull(jobWorkflowIDOrdinal))
				jobWorkflow.JobWorkflowID = reader.GetInt32(jobWorkflowIDOrdinal);

			int workflowIDOrdinal = reader.GetOrdinal("WorkflowID");
			if (!reader.IsDBNull(workflowIDOrdinal))
				jobWorkflow.WorkflowID = reader.GetInt32(workflowIDOrdinal);

			// JobID needs a 64-bit column because it is read with GetInt64.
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

			// The entity is returned even if every column was null.
			return jobWorkflow;
		}
    }
}
