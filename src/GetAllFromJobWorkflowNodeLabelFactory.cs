/*
 * Builds one JobWorkflowNodeLabel from the current row of a data reader. Construct creates an
 * empty entity, then for each of twelve columns finds its position by name and copies the value
 * into the matching property only when the column is not NULL. The caller owns the reader and must
 * have it positioned on a row before calling; Construct neither advances nor closes it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class GetAllFromJobWorkflowNodeLabelFactory
    : IDomainObjectFactory<JobWorkflowNodeLabel>
  {
    /// <summary>
    /// Called once per row, and each call returns a new object, so rows never share state.
    /// </summary>
    public JobWorkflowNodeLabel Construct(IDataReader reader)
    {
      JobWorkflowNodeLabel jobWorkflowNodeLabel = new JobWorkflowNodeLabel();
      // Because columns are found by name, the procedure may return them in any order, but all
      // twelve names must be present or GetOrdinal throws.
      int jobWorkflowNodeLabelIDColumnIndex = reader.GetOrdinal("JobWorkflowNodeLabelID");
      
      // A NULL ID leaves the property at whatever default the JobWorkflowNodeLabel constructor
      // gives it; every column below follows the same pattern.
      if (!reader.IsDBNull(jobWorkflowNodeLabelIDColumnIndex))
      {
        // GetInt32 does no conversion, so the column must come back as a 32-bit integer.
        jobWorkflowNodeLabel.JobWorkflowNodeLabelID = reader.GetInt32(jobWorkflowNodeLabelIDColumnIndex);
      }
      
      int workflowNodeLabelIDColumnIndex = reader.GetOrdinal("WorkflowNodeLabelID");
      
      if (!reader.IsDBNull(workflowNodeLabelIDColumnIndex))
      {
        jobWorkflowNodeLabel.WorkflowNodeLabelID = reader.GetInt32(workflowNodeLabelIDColumnIndex);
      }
      
      int jobWorkflowNodeIDColumnIndex = reader.GetOrdinal("JobWorkflowNodeID");
      
      if (!reader.IsDBNull(jobWorkflowNodeIDColumnIndex))
      {
        jobWorkflowNodeLabel.JobWorkflowNodeID = reader.GetInt32(jobWorkflowNodeIDColumnIndex);
      }
      
      int labelTypeIDColumnIndex = reader.GetOrdinal("LabelTypeID");
      
      if (!reader.IsDBNull(labelTypeIDColumnIndex))
      {
        jobWorkflowNodeLabel.LabelTypeID = reader.GetInt32(labelTypeIDColumnIndex);
      }
      
      // Text columns are read with GetString and, when NULL, are left unset rather than turned
      // into an empty string.
      int line1TextColumnIndex = reader.GetOrdinal("Line1Text");
      
      if (!reader.IsDBNull(line1TextColumnIndex))
      {
        jobWorkflowNodeLabel.Line1Text = reader.GetString(line1TextColumnIndex);
      }
      
      int line2TextColumnIndex = reader.GetOrdinal("Line2Text");
      
      if (!reader.IsDBNull(line2TextColumnIndex))
      {
        jobWorkflowNodeLabel.Line2Text = reader.GetString(line2TextColumnIndex);
      }
      
      int flagsColumnIndex = reader.GetOrdinal("Flags");
      
      if (!reader.IsDBNull(flagsColumnIndex))
      {
        jobWorkflowNodeLabel.Flags = reader.GetInt32(flagsColumnIndex);
      }
      
      int locationIDColumnIndex = reader.GetOrdinal("LocationID");
      
      if (!reader.IsDBNull(locationIDColumnIndex))
      {
        jobWorkflowNodeLabel.LocationID = reader.GetInt32(locationIDColumnIndex);
      }
      
      int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
      
      if (!reader.IsDBNull(createdByColumnIndex))
      {
        jobWorkflowNodeLabel.CreatedBy = reader.GetString(createdByColumnIndex);
      }
      
      int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
      
      if (!reader.IsDBNull(createdOnColumnIndex))
      {
        // Audit timestamps are read as DateTime; a NULL CreatedOn or LastUpdatedOn is simply
        // skipped.
        jobWorkflowNodeLabel.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
      }
      
      int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
      
      if (!reader.IsDBNull(lastUpdatedByColumnIndex))
      {
        jobWorkflowNodeLabel.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
      }
      
      int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
      
      if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
      {
        jobWorkflowNodeLabel.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
      }
      
      return jobWorkflowNodeLabel;
    }
  }
}
