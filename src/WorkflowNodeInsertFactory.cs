/*
 * Builds the InsertWorkflowNode stored-procedure command from a WorkflowNode, reads the new key
 * back once the procedure has run, and maps the procedure's parameter names to entity properties.
 * WorkflowNodeRepository.Add passes a new instance of this factory and the node to the base
 * repository's Add. SetNewID only gives a result after the command has executed, because it reads
 * the output parameter that ConstructInsertCommand registers. When the database raises a
 * validation error, the repository maps the parameter name at the front of the message through
 * MapDbParameterToBusinessEntityProperty, so the exception names the property.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    /// <summary>
    /// Holds no fields; everything passed between ConstructInsertCommand and SetNewID travels in
    /// the command itself.
    /// </summary>
    internal sealed class WorkflowNodeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkflowNode>
    {
        /// <summary>
        /// Each optional field uses the same pattern. When the property is null, the parameter is
        /// added with its type but no value; otherwise it is added with the value. The camel-case
        /// names must match both the procedure and the mapper below.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, WorkflowNode workflowNode)
        {
            var dbCommand = db.GetStoredProcCommand("InsertWorkflowNode");

            // Example: a WorkflowNodeName of "Sieve" is sent as workflowNodeName = "Sieve", while
            // a null name declares the String parameter with no value supplied.
            if (workflowNode.WorkflowNodeName == null)
            {
                db.AddInParameter(dbCommand, "workflowNodeName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "workflowNodeName", System.Data.DbType.String, workflowNode.WorkflowNodeName);
            }
            if (!workflowNode.ParentWorkflowNodeID.HasValue)
            {
                db.AddInParameter(dbCommand, "parentWorkflowNodeID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "parentWorkflowNodeID", System.Data.DbType.Int32, workflowNode.ParentWorkflowNodeID);
            }
            if (!workflowNode.WorkflowID.HasValue)
            {
                db.AddInParameter(dbCommand, "workflowID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "workflowID", System.Data.DbType.Int32, workflowNode.WorkflowID);
            }
            if (workflowNode.SampleType == null)
            {
                db.AddInParameter(dbCommand, "sampleType", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleType", System.Data.DbType.String, workflowNode.SampleType);
            }
            if (workflowNode.FlowName == null)
            {
                db.AddInParameter(dbCommand, "flowName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "flowName", System.Data.DbType.String, workflowNode.FlowName);
            }
            if (workflowNode.UpperFraction == null)
            {
                db.AddInParameter(dbCommand, "upperFraction", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "upperFraction", System.Data.DbType.String, workflowNode.UpperFraction);
            }
            if (workflowNode.LowerFraction == null)
            {
                db.AddInParameter(dbCommand, "lowerFraction", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lowerFraction", System.Data.DbType.String, workflowNode.LowerFraction);
            }
            if (workflowNode.Instruction == null)
            {
                db.AddInParameter(dbCommand, "instruction", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "instruction", System.Data.DbType.String, workflowNode.Instruction);
            }
            if (!workflowNode.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, workflowNode.Flags);
            }
            // LocationID is the only field added without a null branch. Whatever it holds goes
            // straight through the value overload.
            db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, workflowNode.LocationID);
            if (!workflowNode.NextWorkflowNodeID.HasValue)
            {
                db.AddInParameter(dbCommand, "nextWorkflowNodeID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "nextWorkflowNodeID", System.Data.DbType.Int32, workflowNode.NextWorkflowNodeID);
            }
            if (!workflowNode.Stage.HasValue)
            {
                db.AddInParameter(dbCommand, "stage", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "stage", System.Data.DbType.Int32, workflowNode.Stage);
            }
            if (!workflowNode.Sequence.HasValue)
            {
                db.AddInParameter(dbCommand, "sequence", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequence", System.Data.DbType.Int32, workflowNode.Sequence);
            }
            if (workflowNode.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, workflowNode.CreatedBy);
            }
            // This factory does not fill in CreatedOn or LastUpdatedOn itself. Each is sent as the
            // caller set it, or with no value when it is unset.
            if (!workflowNode.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, workflowNode.CreatedOn);
            }
            if (workflowNode.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, workflowNode.LastUpdatedBy);
            }
            if (!workflowNode.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, workflowNode.LastUpdatedOn);
            }
            // Only the description uses string.IsNullOrEmpty, so an empty string is sent the same
            // way as null, with no value. Every other text field passes an empty string through as
            // it is. Example: a WorkflowNodeDescription of "" gives a valueless parameter, while a
            // SampleType of "" sends the empty string.
            if (string.IsNullOrEmpty(workflowNode.WorkflowNodeDescription))
            {
                db.AddInParameter(dbCommand, "workflowNodeDescription", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "workflowNodeDescription", System.Data.DbType.String, workflowNode.WorkflowNodeDescription);
            }
            // The key is registered as an output parameter among the inputs, and SetNewID later
            // reads back the value the procedure leaves in it.
            db.AddOutParameter(dbCommand, "workflowNodeID", System.Data.DbType.Int32, workflowNode.WorkflowNodeID);
            if (!workflowNode.NodeTypeID.HasValue)
            {
                db.AddInParameter(dbCommand, "nodeTypeID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "nodeTypeID", System.Data.DbType.Int32, workflowNode.NodeTypeID);
            }
            if (!workflowNode.CompositeID.HasValue)
            {
                db.AddInParameter(dbCommand, "compositeID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "compositeID", System.Data.DbType.Int32, workflowNode.CompositeID);
            }
            if (!workflowNode.WorkflowStageID.HasValue)
            {
                db.AddInParameter(dbCommand, "workflowStageID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "workflowStageID", System.Data.DbType.Int32, workflowNode.WorkflowStageID);
            }
            if (workflowNode.SizeFraction == null)
            {
                db.AddInParameter(dbCommand, "sizeFraction", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sizeFraction", System.Data.DbType.String, workflowNode.SizeFraction);
            }
            return dbCommand;
        }

        /// <summary>
        /// Copies the key produced by the insert into the same node instance that was inserted.
        /// This must happen after the command has executed, because the output parameter has no
        /// value before then.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, WorkflowNode workflowNode)
        {
            // The cast to int throws if the output parameter is still NULL, for example when the
            // procedure did not set it. A missing key therefore surfaces here as an exception
            // rather than as a zero.
            int id = (int)db.GetParameterValue(command, "WorkflowNodeID");
            workflowNode.WorkflowNodeID = id;
        }

        /// <summary>
        /// Covers every parameter ConstructInsertCommand adds, including the output key. Matching
        /// is exact and case-sensitive. An unknown name throws ArgumentException, and because the
        /// repository calls this mapper while handling the SQL error, that exception escapes in
        /// place of the validation exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "workflowNodeID":
                    return "WorkflowNodeID";
                case "workflowNodeName":
                    return "WorkflowNodeName";
                case "parentWorkflowNodeID":
                    return "ParentWorkflowNodeID";
                case "workflowID":
                    return "WorkflowID";
                case "sampleType":
                    return "SampleType";
                case "flowName":
                    return "FlowName";
                case "upperFraction":
                    return "UpperFraction";
                case "lowerFraction":
                    return "LowerFraction";
                case "instruction":
                    return "Instruction";
                case "flags":
                    return "Flags";
                case "locationID":
                    return "LocationID";
                case "nextWorkflowNodeID":
                    return "NextWorkflowNodeID";
                case "stage":
                    return "Stage";
                case "sequence":
                    return "Sequence";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "workflowNodeDescription":
                    return "WorkflowNodeDescription";
                case "nodeTypeID":
                    return "NodeTypeID";
                case "compositeID":
                    return "CompositeID";
                case "workflowStageID":
                    return "WorkflowStageID";
                case "sizeFraction":
                    return "SizeFraction";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
