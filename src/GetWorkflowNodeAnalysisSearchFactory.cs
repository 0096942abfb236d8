/*
 * Builds a WorkflowNodeAnalysis from one row of a paged search result, reading an RCount column
 * first and then the ten entity columns. Every column is found by name, checked for database null,
 * and copied with a typed getter. Null columns are skipped. The caller moves the reader from row
 * to row and calls this method once per row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetWorkflowNodeAnalysisSearchFactory class.
    /// </summary>
    internal class GetWorkflowNodeAnalysisSearchFactory : IDomainObjectFactory<WorkflowNodeAnalysis>
    {
        /// <summary>
        /// To Construct the WorkflowNodeAnalysis details.
        /// </summary>
        /// <param name="reader">reader parameter.</param>
        /// <returns>WorkflowNodeAnalysis.</returns>
        public WorkflowNodeAnalysis Construct(IDataReader reader)
        {
            var workflowNodeAnalysis = new WorkflowNodeAnalysis();
            // The search result set must carry an RCount column besides the entity columns, or
            // GetOrdinal fails before any entity data is read.
            var iRecordCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(iRecordCount))
            {
                // RCount is stored on each entity built from a row, so every object in the
                // resulting list carries the value read from its own row.
                workflowNodeAnalysis.RCount = reader.GetInt32(iRecordCount);
            }

            // After RCount, the mapping reads the same columns as the non-search mappings, so a
            // search row fills the same properties.
            var iWorkflowNodeAnalysisID = reader.GetOrdinal("WorkflowNodeAnalysisID");
            if (!reader.IsDBNull(iWorkflowNodeAnalysisID))
            {
                workflowNodeAnalysis.WorkflowNodeAnalysisID = reader.GetInt32(iWorkflowNodeAnalysisID);
            }
            var iWorkflowNodeID = reader.GetOrdinal("WorkflowNodeID");
            if (!reader.IsDBNull(iWorkflowNodeID))
            {
                workflowNodeAnalysis.WorkflowNodeID = reader.GetInt32(iWorkflowNodeID);
            }
            var iSchemeID = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(iSchemeID))
            {
                workflowNodeAnalysis.SchemeID = reader.GetInt32(iSchemeID);
            }
            var iInstruction = reader.GetOrdinal("Instruction");
            if (!reader.IsDBNull(iInstruction))
            {
                // A null Instruction leaves the property as constructed, while a non-null one is
                // copied as is, including an empty string.
                workflowNodeAnalysis.Instruction = reader.GetString(iInstruction);
            }
            var iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                workflowNodeAnalysis.Flags = reader.GetInt32(iFlags);
            }
            var iLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(iLocationID))
            {
                workflowNodeAnalysis.LocationID = reader.GetInt32(iLocationID);
            }
            var iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                workflowNodeAnalysis.CreatedBy = reader.GetString(iCreatedBy);
            }
            var iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                // Dates are copied unchanged, and no time-zone conversion is applied.
                workflowNodeAnalysis.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            var iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                workflowNodeAnalysis.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            var iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                workflowNodeAnalysis.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            // The reader is not advanced here, so the caller controls the number of entities
            // produced.
            return workflowNodeAnalysis;
        }
    }
}
