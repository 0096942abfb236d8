/*
 * Builds the InsertJobWorkflowNode stored-procedure command from a JobWorkflowNode, copies the
 * generated ID back onto that node, and maps parameter names to entity property names.
 * ConstructInsertCommand adds one input parameter per node property, using the value-less
 * AddInParameter overload when a property is null, plus an Int32 output parameter for the new ID.
 * Once the command has been executed, SetNewID must be called with that same command so the output
 * value reaches the node. MapDbParameterToBusinessEntityProperty covers all 25 parameter names the
 * command uses, the output one included.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sets up the insert query based on the given jobWorkflowNode object.
    /// </summary>
    internal sealed class JobWorkflowNodeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobWorkflowNode>
    {
        /// <summary>
        /// The node is only read here; its JobWorkflowNodeID is filled in later by SetNewID.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, JobWorkflowNode jobWorkflowNode)
        {
            // Get the stored procedure
            DbCommand dbCommand = db.GetStoredProcCommand("InsertJobWorkflowNode");

            // Add each input parameter.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobWorkflowNode.JobID);
            // JobID and WorkflowNodeID are added with their values directly, with no null branch,
            // unlike most of the properties that follow.
            db.AddInParameter(dbCommand, "workflowNodeID", DbType.Int32, jobWorkflowNode.WorkflowNodeID);
            // For a null property, the overload without a value is used, so the parameter is
            // declared with its name and type but given no value by this code. A non-null value is
            // passed through unchanged.
            if (jobWorkflowNode.WorkflowNodeName == null)
            {
                db.AddInParameter(dbCommand, "workflowNodeName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "workflowNodeName", DbType.String, jobWorkflowNode.WorkflowNodeName);
            }
            // ParentWorkflowNodeID, WorkflowID and the other nullable numeric properties below
            // follow the same null-or-value choice, so a node with no parent reaches the procedure
            // with no parentWorkflowNodeID value set.
            if (jobWorkflowNode.ParentWorkflowNodeID == null)
            {
                db.AddInParameter(dbCommand, "parentWorkflowNodeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "parentWorkflowNodeID", DbType.Int32,
                    jobWorkflowNode.ParentWorkflowNodeID);
            }
            if (jobWorkflowNode.WorkflowID == null)
            {
                db.AddInParameter(dbCommand, "workflowID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "workflowID", DbType.Int32, jobWorkflowNode.WorkflowID);
            }
            if (jobWorkflowNode.SampleType == null)
            {
                db.AddInParameter(dbCommand, "sampleType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sampleType", DbType.String, jobWorkflowNode.SampleType);
            }
            if (jobWorkflowNode.FlowName == null)
            {
                db.AddInParameter(dbCommand, "flowName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "flowName", DbType.String, jobWorkflowNode.FlowName);
            }
            if (jobWorkflowNode.UpperFraction == null)
            {
                db.AddInParameter(dbCommand, "upperFraction", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "upperFraction", DbType.String, jobWorkflowNode.UpperFraction);
            }
            if (jobWorkflowNode.LowerFraction == null)
            {
                db.AddInParameter(dbCommand, "lowerFraction", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lowerFraction", DbType.String, jobWorkflowNode.LowerFraction);
            }
            if (jobWorkflowNode.Instruction == null)
            {
                db.AddInParameter(dbCommand, "instruction", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "instruction", DbType.String, jobWorkflowNode.Instruction);
            }
            // When Flags is set, it is sent as a raw 32-bit integer, and no bit in it is
            // interpreted here.
            if (jobWorkflowNode.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, jobWorkflowNode.Flags);
            }
            // LocationID is passed directly with no null branch, like JobID and WorkflowNodeID.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, jobWorkflowNode.LocationID);
            if (jobWorkflowNode.NextWorkflowNodeID == null)
            {
                db.AddInParameter(dbCommand, "nextWorkflowNodeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "nextWorkflowNodeID", DbType.Int32, jobWorkflowNode.NextWorkflowNodeID);
            }
            if (jobWorkflowNode.Stage == null)
            {
                db.AddInParameter(dbCommand, "stage", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "stage", DbType.Int32, jobWorkflowNode.Stage);
            }
            if (jobWorkflowNode.Sequence == null)
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32, jobWorkflowNode.Sequence);
            }
            if (jobWorkflowNode.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, jobWorkflowNode.CreatedBy);
            }
            // CreatedOn and LastUpdatedOn are sent as the node supplies them; nothing here stamps
            // the current time.
            if (jobWorkflowNode.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobWorkflowNode.CreatedOn);
            }
            if (jobWorkflowNode.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobWorkflowNode.LastUpdatedBy);
            }
            if (jobWorkflowNode.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobWorkflowNode.LastUpdatedOn);
            }

            // Unlike the other text properties, an empty description is treated like null: both ""
            // and null use the value-less overload, while " " (a single space) is passed as a
            // value.
            if (string.IsNullOrEmpty(jobWorkflowNode.WorkflowNodeDescription))
            {
                db.AddInParameter(dbCommand, "workflowNodeDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "workflowNodeDescription", DbType.String,
                    jobWorkflowNode.WorkflowNodeDescription);
            }

            // The output parameter receives the ID produced by the procedure, and SetNewID later
            // reads it back from this same command.
            db.AddOutParameter(dbCommand, "jobWorkflowNodeID", DbType.Int32, jobWorkflowNode.JobWorkflowNodeID);
            // NodeTypeID, CompositeID, JobWorkflowStageID and SizeFraction repeat the
            // null-or-value pattern after the output parameter.
            if (jobWorkflowNode.NodeTypeID == null)
            {
                db.AddInParameter(dbCommand, "nodeTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "nodeTypeID", DbType.Int32, jobWorkflowNode.NodeTypeID);
            }
            if (jobWorkflowNode.CompositeID == null)
            {
                db.AddInParameter(dbCommand, "compositeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "compositeID", DbType.Int32, jobWorkflowNode.CompositeID);
            }
            if (jobWorkflowNode.JobWorkflowStageID == null)
            {
                db.AddInParameter(dbCommand, "jobWorkflowStageID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "jobWorkflowStageID", DbType.Int32,
                    jobWorkflowNode.JobWorkflowStageID);
            }
            if (jobWorkflowNode.SizeFraction == null)
            {
                db.AddInParameter(dbCommand, "sizeFraction", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sizeFraction", DbType.String, jobWorkflowNode.SizeFraction);
            }
            // The command is returned without being executed; the caller runs it and then passes
            // it to SetNewID.
            return dbCommand;
        }

        /// <summary>
        /// This must run only after the command from ConstructInsertCommand has executed, because
        /// the output value exists only then. The unboxing cast to int throws if the value is
        /// DBNull or of another type.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobWorkflowNode jobWorkflowNode)
        {
            // Get the jobWorkflowNode ID.
            int retVal = (int)db.GetParameterValue(command, "JobWorkflowNodeID");
            // The generated ID is written onto the same node object that was inserted, so the
            // caller's reference now holds it.
            jobWorkflowNode.JobWorkflowNodeID = retVal;
        }

        /// <summary>
        /// Converts name of database parameters to their equivalent business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case turns a camelCase parameter name into the PascalCase property name, for
            // example "sizeFraction" becomes "SizeFraction", and matching is case-sensitive.
            switch (dbParameter)
            {
                // The output parameter's name is mapped alongside the 24 input parameter names.
                case "jobWorkflowNodeID":
                    return "JobWorkflowNodeID";
                case "jobID":
                    return "JobID";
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
                case "jobWorkflowStageID":
                    return "JobWorkflowStageID";
                case "sizeFraction":
                    return "SizeFraction";

                // Any name not listed, including one that differs only in case, throws
                // ArgumentException carrying the resource message and the name as its parameter
                // name.
                default:
                    throw new ArgumentException(
                        String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
