/*
 * Turns the row an IDataReader is currently on into a new JobWorkflowStage, copying seventeen
 * columns into the properties of the same name. Each column is found by name, checked for NULL,
 * and read with the getter for its type, so a NULL column leaves its property as the constructor
 * set it. Construct never calls Read, so the caller must already have moved the reader onto a row,
 * and it builds one object per call.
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
	internal class GetAllFromJobWorkflowStageFactory : IDomainObjectFactory<JobWorkflowStage>
	{	
		#region IDomainObjectFactory<JobWorkflowStage> Members

        /// <summary>
        /// Constructs a JobWorkflowStage from a stream of data.
        /// </summary>
        public JobWorkflowStage Construct(IDataReader reader)
        {
           // A property whose column is NULL is never assigned, so it keeps whatever value this
           // constructor gives it.
           JobWorkflowStage jobWorkflowStage = new JobWorkflowStage();						
			// Columns are looked up by name on every call, so their order in the result set does
			// not matter. A result set without a column of this exact name makes GetOrdinal throw
			// before any later field is read.
			int ordJobWorkflowStageID = reader.GetOrdinal("JobWorkflowStageID");
			// The guard is needed because typed getters such as GetInt32 throw on a database NULL;
			// without it a NULL identifier would fail instead of being skipped.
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
				// GetString does not convert, so Description and the other text columns must come
				// back as character data.
				jobWorkflowStage.Description = reader.GetString(ordDescription);
        	}
			int ordETA = reader.GetOrdinal("ETA");
			if (!reader.IsDBNull(ordETA)) {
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
				// ApprovedOn and the other date columns are read with GetDateTime, so they must
				// arrive as a date/time type, not as text.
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
			// The entity is returned even when every column was NULL; it then holds only the
			// constructor's values.
			return jobWorkflowStage;      
        }

		#endregion
	}
}
