/*
 * Maps the current reader row to a new WorkflowNodeAnalysis column by column, reading the same ten
 * names as the whole-table mapping in this document. Each column is looked up by name and tested
 * for database null before its typed getter runs. Null columns are skipped and keep the value from
 * construction. The caller positions the reader and advances it, and this method only reads.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetWorkflowNodeAnalysisByWorkflowNodeAnalysisIDFactory class.
    /// </summary>
    internal sealed class GetWorkflowNodeAnalysisByWorkflowNodeAnalysisIDFactory : IDomainObjectFactory<WorkflowNodeAnalysis>
    {
        /// <summary>
        /// To Construct the WorkflowNodeAnalysis details.
        /// </summary>
        /// <param name="reader">reader parameter.</param>
        /// <returns>WorkflowNodeAnalysis.</returns>
        public WorkflowNodeAnalysis Construct(IDataReader reader)
        {
            var workflowNodeAnalysis = new WorkflowNodeAnalysis();
            // Columns are found by name rather than by position, so their order in the result set
            // does not matter, but a missing name makes GetOrdinal fail.
            var iWorkflowNodeAnalysisID = reader.GetOrdinal("WorkflowNodeAnalysisID");
            // Without this null test, GetInt32 would throw on a database null instead of leaving
            // the ID unset.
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
                // Strings are read only when present; an empty string in the column is copied as
                // empty, not treated as null.
                workflowNodeAnalysis.Instruction = reader.GetString(iInstruction);
            }
            var iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                // Flags is read as a plain 32-bit integer, and any meaning of its bits is decided
                // outside this method.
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
                // CreatedOn is assigned only for a non-null column, otherwise it stays as
                // constructed.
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
            // One entity is returned per call, and the reader stays on the same row.
            return workflowNodeAnalysis;
        }
    }
}
