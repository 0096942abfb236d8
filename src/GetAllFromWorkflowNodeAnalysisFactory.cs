/*
 * Builds one WorkflowNodeAnalysis from the current row of an open data reader. It reads ten
 * columns by name, and each non-null column goes into the matching property through a typed
 * getter. A null column leaves its property as the constructor set it. The reader must already be
 * on a row, and this method never moves it, so the caller owns the row loop and the reader's
 * lifetime.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAllFromWorkflowNodeAnalysisFactory class.
    /// </summary>
    internal class GetAllFromWorkflowNodeAnalysisFactory : IDomainObjectFactory<WorkflowNodeAnalysis>
    {
        /// <summary>
        /// To Construct the WorkflowNodeAnalysis details.
        /// </summary>
        /// <param name="reader">reader parameter.</param>
        /// <returns>WorkflowNodeAnalysis.</returns>
        public WorkflowNodeAnalysis Construct(IDataReader reader)
        {
            var workflowNodeAnalysis = new WorkflowNodeAnalysis();
            // GetOrdinal fails when the result set has no column of this name, so all ten columns
            // must be present in the row even when they hold nulls.
            var iWorkflowNodeAnalysisID = reader.GetOrdinal("WorkflowNodeAnalysisID");
            // IsDBNull has to be checked first because the typed getters throw on a database null
            // instead of returning a default.
            if (!reader.IsDBNull(iWorkflowNodeAnalysisID))
            {
                // GetInt32 does not widen or convert, so the column must come back as a 32-bit
                // integer or the read throws.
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
                // A null Instruction column leaves the property as constructed, so a null column
                // cannot be told apart from one that was never read.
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
                // The DateTime is taken exactly as stored, and no time-zone adjustment is made
                // here.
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
            // The reader is not advanced, so the caller's loop decides whether any further rows
            // become entities.
            return workflowNodeAnalysis;
        }
    }
}
