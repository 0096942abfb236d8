/*
 * Turns one row of a data reader into a WorkflowNode business entity. Construct reads only the row
 * the reader is currently on, so the caller must advance the reader before each call. It looks up
 * each column by name and copies it with the getter that matches the column's type. When a column
 * holds DBNull, the property is left at its default.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Stateless, so one instance can build any number of rows; it keeps no reference to the reader
    /// between calls.
    /// </summary>
    internal class GetAllFromWorkflowNodeFactory : IDomainObjectFactory<WorkflowNode>
    {
        /// <summary>
        /// Every column named below must be present in the result set: GetOrdinal is asked for each
        /// by name and fails on a missing one, even if the caller never uses that value.
        /// </summary>
        public WorkflowNode Construct(IDataReader reader)
        {
            // Starts from a blank entity, so any column read as DBNull leaves that property
            // unassigned rather than set.
            WorkflowNode workflowNode = new WorkflowNode();

            // Ordinals are resolved by name on each call, so the procedure may return its columns
            // in any order without changing the mapping.
            int WorkflowNodeIDOrdinal = reader.GetOrdinal("WorkflowNodeID");
            // The null check must come before the typed read, because GetInt32 and the other typed
            // getters cannot return DBNull.
            if (!reader.IsDBNull(WorkflowNodeIDOrdinal))
            {
                workflowNode.WorkflowNodeID = reader.GetInt32(WorkflowNodeIDOrdinal);
            }

            int WorkflowNodeNameOrdinal = reader.GetOrdinal("WorkflowNodeName");
            if (!reader.IsDBNull(WorkflowNodeNameOrdinal))
            {
                workflowNode.WorkflowNodeName = reader.GetString(WorkflowNodeNameOrdinal);
            }

            int ParentWorkflowNodeIDOrdinal = reader.GetOrdinal("ParentWorkflowNodeID");
            if (!reader.IsDBNull(ParentWorkflowNodeIDOrdinal))
            {
                workflowNode.ParentWorkflowNodeID = reader.GetInt32(ParentWorkflowNodeIDOrdinal);
            }

            int WorkflowIDOrdinal = reader.GetOrdinal("WorkflowID");
            if (!reader.IsDBNull(WorkflowIDOrdinal))
            {
                workflowNode.WorkflowID = reader.GetInt32(WorkflowIDOrdinal);
            }

            int SampleTypeOrdinal = reader.GetOrdinal("SampleType");
            if (!reader.IsDBNull(SampleTypeOrdinal))
            {
                workflowNode.SampleType = reader.GetString(SampleTypeOrdinal);
            }

            int FlowNameOrdinal = reader.GetOrdinal("FlowName");
            if (!reader.IsDBNull(FlowNameOrdinal))
            {
                workflowNode.FlowName = reader.GetString(FlowNameOrdinal);
            }

            int UpperFractionOrdinal = reader.GetOrdinal("UpperFraction");
            if (!reader.IsDBNull(UpperFractionOrdinal))
            {
                workflowNode.UpperFraction = reader.GetString(UpperFractionOrdinal);
            }

            int LowerFractionOrdinal = reader.GetOrdinal("LowerFraction");
            if (!reader.IsDBNull(LowerFractionOrdinal))
            {
                workflowNode.LowerFraction = reader.GetString(LowerFractionOrdinal);
            }

            int InstructionOrdinal = reader.GetOrdinal("Instruction");
            if (!reader.IsDBNull(InstructionOrdinal))
            {
                workflowNode.Instruction = reader.GetString(InstructionOrdinal);
            }

            // Flags is copied as a raw integer; no bits are interpreted here.
            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
            {
                workflowNode.Flags = reader.GetInt32(FlagsOrdinal);
            }

            int LocationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDOrdinal))
            {
                workflowNode.LocationID = reader.GetInt32(LocationIDOrdinal);
            }

            int NextWorkflowNodeIDOrdinal = reader.GetOrdinal("NextWorkflowNodeID");
            if (!reader.IsDBNull(NextWorkflowNodeIDOrdinal))
            {
                workflowNode.NextWorkflowNodeID = reader.GetInt32(NextWorkflowNodeIDOrdinal);
            }

            int StageOrdinal = reader.GetOrdinal("Stage");
            if (!reader.IsDBNull(StageOrdinal))
            {
                workflowNode.Stage = reader.GetInt32(StageOrdinal);
            }

            int SequenceOrdinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(SequenceOrdinal))
            {
                workflowNode.Sequence = reader.GetInt32(SequenceOrdinal);
            }

            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByOrdinal))
            {
                workflowNode.CreatedBy = reader.GetString(CreatedByOrdinal);
            }

            // Date columns are read with GetDateTime, so the column must hold a date/time type in
            // the result set.
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnOrdinal))
            {
                workflowNode.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
            }

            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByOrdinal))
            {
                workflowNode.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
            }

            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnOrdinal))
            {
                workflowNode.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
            }

            int NodeTypeIDOrdinal = reader.GetOrdinal("NodeTypeID");
            if (!reader.IsDBNull(NodeTypeIDOrdinal))
            {
                workflowNode.NodeTypeID = reader.GetInt32(NodeTypeIDOrdinal);
            }

            int CompositeIDOrdinal = reader.GetOrdinal("CompositeID");
            if (!reader.IsDBNull(CompositeIDOrdinal))
            {
                workflowNode.CompositeID = reader.GetInt32(CompositeIDOrdinal);
            }

            int WorkflowStageIDOrdinal = reader.GetOrdinal("WorkflowStageID");
            if (!reader.IsDBNull(WorkflowStageIDOrdinal))
            {
                workflowNode.WorkflowStageID = reader.GetInt32(WorkflowStageIDOrdinal);
            }

            // SizeFraction is read as text, like UpperFraction and LowerFraction above.
            int SizeFractionOrdinal = reader.GetOrdinal("SizeFraction");
            if (!reader.IsDBNull(SizeFractionOrdinal))
            {
                workflowNode.SizeFraction = reader.GetString(SizeFractionOrdinal);
            }

            // Nothing here advances or closes the reader; iteration and disposal stay with the
            // caller.
            return workflowNode;
        }
    }
}
