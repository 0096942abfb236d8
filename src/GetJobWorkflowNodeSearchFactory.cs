/*
 * Turns the current row of a search result set into a new JobWorkflowNode, column by column. For
 * each column it resolves the ordinal by name, skips database NULL so the property keeps its
 * initial value, and otherwise reads the value with a typed getter. Compared with the by-ID row
 * factory, it also reads RCount and WorkflowNodeDescription, so the result set it is given must
 * carry both columns. Construct does not call Read, so the caller positions the reader and calls
 * it once per row.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a JobWorkflowNode object from the database reader.
    /// </summary>
    internal class GetJobWorkflowNodeSearchFactory : IDomainObjectFactory<

        JobWorkflowNode>
    {
        /// <summary>
        /// Every listed column is looked up unconditionally. A result set missing any of them, for
        /// example one without RCount or WorkflowNodeDescription, makes GetOrdinal fail instead of
        /// leaving the property unset.
        /// </summary>
        public JobWorkflowNode Construct(IDataReader reader)
        {

            // Each call creates a new object, and the RCount copied onto it comes from the same
            // row as the node's own columns, so each returned node carries its own copy of that
            // value.
            JobWorkflowNode jobWorkflowNode = new JobWorkflowNode();
            int ordinal;
            ordinal = reader.GetOrdinal("RCount");
            // RCount is read first, but its position in the reader does not matter, because every
            // column is found by name rather than by index.
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.RCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobWorkflowNodeID");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.JobWorkflowNodeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                // JobID is read with GetInt64 while the other ID columns use GetInt32, so the
                // column types in the result set must match these getters.
                jobWorkflowNode.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("WorkflowNodeID");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.WorkflowNodeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("WorkflowNodeName");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.WorkflowNodeName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ParentWorkflowNodeID");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.ParentWorkflowNodeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("WorkflowID");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.WorkflowID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleType");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.SampleType = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("FlowName");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.FlowName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("UpperFraction");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.UpperFraction = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LowerFraction");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.LowerFraction = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Instruction");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.Instruction = reader.GetString(ordinal);
            }
            // Flags is copied as a raw 32-bit integer, and no bit in it is interpreted here.
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("NextWorkflowNodeID");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.NextWorkflowNodeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Stage");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.Stage = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.Sequence = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // Both timestamps are read as DateTime values, with no time-zone handling applied
                // here.
                jobWorkflowNode.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // Only this factory reads WorkflowNodeDescription; the by-ID factory does not, so a
            // node built from that factory's rows leaves this property at its initial value.
            ordinal = reader.GetOrdinal("WorkflowNodeDescription");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.WorkflowNodeDescription = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("NodeTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.NodeTypeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CompositeID");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.CompositeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobWorkflowStageID");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.JobWorkflowStageID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SizeFraction");
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.SizeFraction = reader.GetString(ordinal);
            }
            // The node is returned even if every column was NULL, in which case it is left as the
            // constructor created it.
            return jobWorkflowNode;
        }
    }
}
