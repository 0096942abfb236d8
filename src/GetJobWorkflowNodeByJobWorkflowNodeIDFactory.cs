/*
 * Turns the current row of a data reader into a new JobWorkflowNode, copying each named column
 * onto the property of the same name. Every column follows one pattern: look up its ordinal by
 * name, skip it if the value is database NULL, and otherwise read it with a typed getter.
 * Construct never calls Read, so the caller must position the reader on a row and call it once per
 * row. It reads neither RCount nor WorkflowNodeDescription, so those properties keep their initial
 * values.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a JobWorkflowNode object from the database reader.
    /// </summary>
    internal sealed class GetJobWorkflowNodeByJobWorkflowNodeIDFactory : IDomainObjectFactory<JobWorkflowNode>
    {
        /// <summary>
        /// The result set must contain every column named below. GetOrdinal is called for each one
        /// unconditionally, so a result set missing any of them makes the lookup fail rather than
        /// leaving that property unset.
        /// </summary>
        public JobWorkflowNode Construct(IDataReader reader)
        {

            // Each call builds a new object, so nodes built from successive rows share no state.
            JobWorkflowNode jobWorkflowNode = new JobWorkflowNode();
            int ordinal;
            ordinal = reader.GetOrdinal("JobWorkflowNodeID");
            // A NULL column is skipped rather than assigned, so the property keeps whatever
            // initial value JobWorkflowNode gives it. For example, a row with a NULL
            // ParentWorkflowNodeID yields a node whose ParentWorkflowNodeID is never written here.
            if (!reader.IsDBNull(ordinal))
            {
                jobWorkflowNode.JobWorkflowNodeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                // JobID is the only column read with GetInt64, while the other ID columns use
                // GetInt32, so the column types in the result set must suit these getters.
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
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                // Flags is copied as a raw 32-bit integer, and no bit in it is interpreted here.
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
            // The node is returned even if every column was NULL, in which case it is left exactly
            // as the constructor created it.
            return jobWorkflowNode;
        }
    }
}
