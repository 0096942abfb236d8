/*
 * Maps the current row of a reader into a new JobWorkflowStage, copying seventeen named columns
 * into same-named properties. The column list and getters match GetAllFromJobWorkflowStageFactory
 * line for line, and each class keeps its own copy, so a change to the columns has to be made in
 * both. Each field is found by name, skipped when NULL and read with the getter for its type. The
 * reader must already sit on a row, since Construct never calls Read.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{   
	using System;
	using System.Data;
	
    using System.Data.Common;
	using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// NOTE: This class does not need to be MODIFIED.
    /// </summary>
	internal sealed class GetJobWorkflowStageByJobWorkflowStageIDFactory : IDomainObjectFactory<JobWorkflowStage>
	{	
		#region IDomainObjectFactory<JobWorkflowStage> Members

        /// <summary>
        /// Constructs a JobWorkflowStage from a stream of data.
        /// </summary>
        public JobWorkflowStage Construct(IDataReader reader)
        {
           // Any property whose column is NULL keeps the value this constructor gives it.
           JobWorkflowStage jobWorkflowStage = new JobWorkflowStage();						
			// GetOrdinal throws when the result set lacks a column of this name, so the procedure
			// behind this factory must return every column read below, even though the lookup is
			// by a single ID.
			int ordJobWorkflowStageID = reader.GetOrdinal("JobWorkflowStageID");
			// Skipping NULLs matters because GetInt32 and the other typed getters throw on a
			// database NULL rather than returning a default.
			if (!reader.IsDBNull(ordJobWorkflowStageID)) {
				jobWorkflowStage.JobWorkflowStageID = reader.GetInt32(ordJobWorkflowStageID);
        	}
			int ordWorkflowStageID = reader.GetOrdinal("WorkflowStageID");
			if (!reader.IsDBNull(ordWorkflowStageID)) {
				jobWorkflowStage.WorkflowStageID = reader.GetInt32(ordWorkflowStageID);
        	}
			int ordWorkflowID = reader.GetOrdinal("WorkflowID");
			if (!reader.IsDBNull(ordWorkflowID)) {
				jobWorkflowStage.WorkflowID = reader.GetInt32(ordWorkflowID);
        	}
			int ordLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordLocationID)) {
				jobWorkflowStage.LocationID = reader.GetInt32(ordLocationID);
        	}
			int ordStage = reader.GetOrdinal("Stage");
			if (!reader.IsDBNull(ordStage)) {
				jobWorkflowStage.Stage = reader.GetInt32(ordStage);
        	}
			int ordDescription = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordDescription)) {
				jobWorkflowStage.Description = reader.GetString(ordDescription);
        	}
			int ordETA = reader.GetOrdinal("ETA");
			if (!reader.IsDBNull(ordETA)) {
				// ETA, ClientETA, Stage and Flags are read as 32-bit integers; a column of another
				// numeric type makes GetInt32 throw rather than convert.
				jobWorkflowStage.ETA = reader.GetInt32(ordETA);
        	}
			int ordClientETA = reader.GetOrdinal("ClientETA");
			if (!reader.IsDBNull(ordClientETA)) {
				jobWorkflowStage.ClientETA = reader.GetInt32(ordClientETA);
        	}
			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags)) {
				jobWorkflowStage.Flags = reader.GetInt32(ordFlags);
        	}
			int ordApprovedBy = reader.GetOrdinal("ApprovedBy");
			if (!reader.IsDBNull(ordApprovedBy)) {
				jobWorkflowStage.ApprovedBy = reader.GetString(ordApprovedBy);
        	}
			int ordApprovedOn = reader.GetOrdinal("ApprovedOn");
			if (!reader.IsDBNull(ordApprovedOn)) {
				// ApprovedOn is assigned only when the column holds a value; a NULL approval date
				// leaves the property at its initial value.
				jobWorkflowStage.ApprovedOn = reader.GetDateTime(ordApprovedOn);
        	}
			int ordClientApprovedBy = reader.GetOrdinal("ClientApprovedBy");
			if (!reader.IsDBNull(ordClientApprovedBy)) {
				jobWorkflowStage.ClientApprovedBy = reader.GetString(ordClientApprovedBy);
        	}
			int ordClientApprovedOn = reader.GetOrdinal("ClientApprovedOn");
			if (!reader.IsDBNull(ordClientApprovedOn)) {
				jobWorkflowStage.ClientApprovedOn = reader.GetDateTime(ordClientApprovedOn);
        	}
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy)) {
				jobWorkflowStage.CreatedBy = reader.GetString(ordCreatedBy);
        	}
			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn)) {
				jobWorkflowStage.CreatedOn = reader.GetDateTime(ordCreatedOn);
        	}
			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy)) {
				jobWorkflowStage.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
        	}
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn)) {
				jobWorkflowStage.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
        	}
			// A new object is returned on each call, so no state is shared between rows.
			return jobWorkflowStage;      
        }

		#endregion
	}
}
