/*
 * Converts one row of the JobWorkflowStage search result into a JobWorkflowStage entity. For each
 * column it finds the ordinal by name, skips the column if it holds a database null, and otherwise
 * assigns the value read by a getter matching the column's type. Besides the stage fields it reads
 * RCount, so the search procedure must return that column too. The caller owns the reader and must
 * move it onto each row before calling Construct.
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
	/// JobWorkflowStage BusinessEntity domain objects as the result 
	/// of a user query on the JobWorkflowStageSearch page..
	/// </summary>
	internal class GetJobWorkflowStageSearchFactory : IDomainObjectFactory<JobWorkflowStage>
	{
        /// <summary>
        /// This method simply creates a new JobWorkflowStage entity from a row in the IDataReader.
        /// </summary>
        /// <param name="reader">Represents a row from the JobWorkflowStage table</param>
        /// <returns>A JobWorkflowStage domain entity.</returns>
        public JobWorkflowStage Construct(IDataReader reader)
		{
			// A fresh entity is created per row; a null column leaves its property at the
			// constructor's value.
			JobWorkflowStage jobWorkflowStage = new JobWorkflowStage();

			// RCount comes from the same row as the stage data, so it appears on every returned
			// row; a result set without it makes GetOrdinal throw IndexOutOfRangeException.
			int rCountOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountOrdinal))
				jobWorkflowStage.RCount = reader.GetInt32(rCountOrdinal);

			// The key is copied only when not null, so a row missing it yields an entity with the
			// default JobWorkflowStageID.
			int jobWorkflowStageIDOrdinal = reader.GetOrdinal("JobWorkflowStageID");
			if (!reader.IsDBNull(jobWorkflowStageIDOrdinal))
				jobWorkflowStage.JobWorkflowStageID = reader.GetInt32(jobWorkflowStageIDOrdinal);

			int workflowStageIDOrdinal = reader.GetOrdinal("WorkflowStageID");
			if (!reader.IsDBNull(workflowStageIDOrdinal))
				jobWorkflowStage.WorkflowStageID = reader.GetInt32(workflowStageIDOrdinal);

			int workflowIDOrdinal = reader.GetOrdinal("WorkflowID");
			if (!reader.IsDBNull(workflowIDOrdinal))
				jobWorkflowStage.WorkflowID = reader.GetInt32(workflowIDOrdinal);

			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
				jobWorkflowStage.LocationID = reader.GetInt32(locationIDOrdinal);

			int stageOrdinal = reader.GetOrdinal("Stage");
			if (!reader.IsDBNull(stageOrdinal))
				jobWorkflowStage.Stage = reader.GetInt32(stageOrdinal);

			int descriptionOrdinal = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(descriptionOrdinal))
				jobWorkflowStage.Description = reader.GetString(descriptionOrdinal);

			// The column named ETA is read into the ETA property as a 32-bit integer, so its
			// database type must be a 32-bit integer.
			int tATOrdinal = reader.GetOrdinal("ETA");
			if (!reader.IsDBNull(tATOrdinal))
				jobWorkflowStage.ETA = reader.GetInt32(tATOrdinal);

			// ClientETA is read independently of ETA; either can be null without affecting the
			// other.
			int clientETAOrdinal = reader.GetOrdinal("ClientETA");
			if (!reader.IsDBNull(clientETAOrdinal))
				jobWorkflowStage.ClientETA = reader.GetInt32(clientETAOrdinal);

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
				jobWorkflowStage.Flags = reader.GetInt32(flagsOrdinal);

			int approvedByOrdinal = reader.GetOrdinal("ApprovedBy");
			if (!reader.IsDBNull(approvedByOrdinal))
				jobWorkflowStage.ApprovedBy = reader.GetString(approvedByOrdinal);

			int approvedOnOrdinal = reader.GetOrdinal("ApprovedOn");
			if (!reader.IsDBNull(approvedOnOrdinal))
				jobWorkflowStage.ApprovedOn = reader.GetDateTime(approvedOnOrdinal);

			// The client approval pair is checked column by column, so a row may carry a client
			// approver name with no ClientApprovedOn or the reverse.
			int clientApprovedByOrdinal = reader.GetOrdinal("ClientApprovedBy");
			if (!reader.IsDBNull(clientApprovedByOrdinal))
				jobWorkflowStage.ClientApprovedBy = reader.GetString(clientApprovedByOrdinal);

			// Dates are read with GetDateTime, which expects a date and time column.
			int clientApprovedOnOrdinal = reader.GetOrdinal("ClientApprovedOn");
			if (!reader.IsDBNull(clientApprovedOnOrdinal))
				jobWorkflowStage.ClientApprovedOn = reader.GetDateTime(clientApprovedOnOrdinal);

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
				jobWorkflowStage.CreatedBy = reader.GetString(createdByOrdinal);

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
				jobWorkflowStage.CreatedOn = reader.GetDateTime(createdOnOrdinal);

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
				jobWorkflowStage.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				jobWorkflowStage.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

			// When every column is null the returned entity holds only default values.
			return jobWorkflowStage;
		}
    }
}
