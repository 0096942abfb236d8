/*
 * Builds one JobWorkflowNodeLabel from the current row of the reader returned by the lookup-by-ID
 * procedure. Construct creates an empty entity and, column by column, finds each of the twelve
 * columns by name. It copies a column across only when it holds a value, so NULL columns stay at
 * the entity's defaults. It reads whichever row the caller has positioned the reader on and does
 * not move or close the reader.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetJobWorkflowNodeLabelByJobWorkflowNodeLabelIDFactory
    : IDomainObjectFactory<JobWorkflowNodeLabel>
  {
    /// <summary>
    /// Returns a populated entity even if every column is NULL, so an all-NULL row looks the same
    /// as a freshly constructed label.
    /// </summary>
    public JobWorkflowNodeLabel Construct(IDataReader reader)
    {
      JobWorkflowNodeLabel jobWorkflowNodeLabel = new JobWorkflowNodeLabel();
      // Columns are found by name, so their order in the result set does not matter, but a missing
      // column makes GetOrdinal throw before any later column is read.
      int jobWorkflowNodeLabelIDColumnIndex = reader.GetOrdinal("JobWorkflowNodeLabelID");
      
      if (!reader.IsDBNull(jobWorkflowNodeLabelIDColumnIndex))
      {
        // The reader's typed getters do not convert: integer properties need 32-bit integer
        // columns, text properties need string columns and the audit times need datetime columns.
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
      
      int line1TextColumnIndex = reader.GetOrdinal("Line1Text");
      
      if (!reader.IsDBNull(line1TextColumnIndex))
      {
        // Line1Text and Line2Text are copied as returned, with no trimming or length check here.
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
      
      // Only the one current row is read; the caller decides how many rows to process.
      return jobWorkflowNodeLabel;
    }
  }
}
