/*
 * Turns one row of the GetWorkflowNodeByWorkflowNodeID stored procedure's result into a
 * WorkflowNode. WorkflowNodeRepository.GetWorkflowNodeByWorkflowNodeID pairs it with
 * GetWorkflowNodeByWorkflowNodeIDSelectionFactory and passes both to FindOne. Each column is found
 * by name and checked for database NULL before it is copied into the matching property, so a NULL
 * leaves that property at the value a new WorkflowNode starts with.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class GetWorkflowNodeByWorkflowNodeIDFactory : IDomainObjectFactory<WorkflowNode>
    {
		/// <summary>
		/// Reads the row the reader is currently on and never advances it, so the caller must
		/// already have called Read. The result set must contain every column named here, because
		/// GetOrdinal fails on a missing name rather than skipping it. Column types must match the
		/// getter used: GetInt32 for keys, flags, stage and sequence, GetString for text, and
		/// GetDateTime for the timestamps.
		/// </summary>
		public WorkflowNode Construct(IDataReader reader)
		{
			// Starting from an empty entity means a NULL column simply stays unset, with no
			// separate default to assign.
			WorkflowNode workflowNode = new WorkflowNode();
            
			// Ordinals are looked up by name on every call rather than cached, so the order of
			// columns in the procedure's output can change without breaking this method; only the
			// names matter.
			int workflowNodeIDOrdinal = reader.GetOrdinal("WorkflowNodeID");
			if (!reader.IsDBNull(workflowNodeIDOrdinal))
			{
				workflowNode.WorkflowNodeID = reader.GetInt32(workflowNodeIDOrdinal);
			}
			int workflowNodeNameOrdinal = reader.GetOrdinal("WorkflowNodeName");
			if (!reader.IsDBNull(workflowNodeNameOrdinal))
			{
				workflowNode.WorkflowNodeName = reader.GetString(workflowNodeNameOrdinal);
			}
			int parentWorkflowNodeIDOrdinal = reader.GetOrdinal("ParentWorkflowNodeID");
			if (!reader.IsDBNull(parentWorkflowNodeIDOrdinal))
			{
				workflowNode.ParentWorkflowNodeID = reader.GetInt32(parentWorkflowNodeIDOrdinal);
			}
			int workflowIDOrdinal = reader.GetOrdinal("WorkflowID");
			if (!reader.IsDBNull(workflowIDOrdinal))
			{
				workflowNode.WorkflowID = reader.GetInt32(workflowIDOrdinal);
			}
			int sampleTypeOrdinal = reader.GetOrdinal("SampleType");
			if (!reader.IsDBNull(sampleTypeOrdinal))
			{
				workflowNode.SampleType = reader.GetString(sampleTypeOrdinal);
			}
			int flowNameOrdinal = reader.GetOrdinal("FlowName");
			if (!reader.IsDBNull(flowNameOrdinal))
			{
				workflowNode.FlowName = reader.GetString(flowNameOrdinal);
			}
			int upperFractionOrdinal = reader.GetOrdinal("UpperFraction");
			if (!reader.IsDBNull(upperFractionOrdinal))
			{
				workflowNode.UpperFraction = reader.GetString(upperFractionOrdinal);
			}
			int lowerFractionOrdinal = reader.GetOrdinal("LowerFraction");
			if (!reader.IsDBNull(lowerFractionOrdinal))
			{
				workflowNode.LowerFraction = reader.GetString(lowerFractionOrdinal);
			}
			int instructionOrdinal = reader.GetOrdinal("Instruction");
			if (!reader.IsDBNull(instructionOrdinal))
			{
				workflowNode.Instruction = reader.GetString(instructionOrdinal);
			}
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				workflowNode.Flags = reader.GetInt32(flagsOrdinal);
			}
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				workflowNode.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			int nextWorkflowNodeIDOrdinal = reader.GetOrdinal("NextWorkflowNodeID");
			if (!reader.IsDBNull(nextWorkflowNodeIDOrdinal))
			{
				workflowNode.NextWorkflowNodeID = reader.GetInt32(nextWorkflowNodeIDOrdinal);
			}
			int stageOrdinal = reader.GetOrdinal("Stage");
			if (!reader.IsDBNull(stageOrdinal))
			{
				workflowNode.Stage = reader.GetInt32(stageOrdinal);
			}
			int sequenceOrdinal = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(sequenceOrdinal))
			{
				workflowNode.Sequence = reader.GetInt32(sequenceOrdinal);
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				workflowNode.CreatedBy = reader.GetString(createdByOrdinal);
			}
			// A NULL CreatedOn or LastUpdatedOn leaves the nullable property without a value.
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				workflowNode.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				workflowNode.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				workflowNode.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
			// This row has no WorkflowNodeDescription or RCount column, unlike the search row, so
			// those two properties stay unset on a node read here.
			int nodeTypeIDOrdinal = reader.GetOrdinal("NodeTypeID");
			if (!reader.IsDBNull(nodeTypeIDOrdinal))
			{
				workflowNode.NodeTypeID = reader.GetInt32(nodeTypeIDOrdinal);
			}
			int compositeIDOrdinal = reader.GetOrdinal("CompositeID");
			if (!reader.IsDBNull(compositeIDOrdinal))
			{
				workflowNode.CompositeID = reader.GetInt32(compositeIDOrdinal);
			}
			int workflowStageIDOrdinal = reader.GetOrdinal("WorkflowStageID");
			if (!reader.IsDBNull(workflowStageIDOrdinal))
			{
				workflowNode.WorkflowStageID = reader.GetInt32(workflowStageIDOrdinal);
			}
			int sizeFractionOrdinal = reader.GetOrdinal("SizeFraction");
			if (!reader.IsDBNull(sizeFractionOrdinal))
			{
				workflowNode.SizeFraction = reader.GetString(sizeFractionOrdinal);
			}
			// An all-NULL row still yields a node, indistinguishable by shape from a sparsely
			// filled one.
			return workflowNode;
		}
	}
}
