/*
 * Builds the command for the UpdateWorkflowNode stored procedure from a WorkflowNode, adding
 * twenty-three input parameters in a fixed order. Two of them, workflowNodeID and locationID, are
 * added straight from the node. Each of the others goes through an if/else that uses the
 * AddInParameter overload without a value when the property is null (or, for the description,
 * empty) and the overload with the value otherwise. MapDbParameterToBusinessEntityProperty
 * translates the same twenty-three parameter names back into WorkflowNode property names and must
 * list every name the command adds. The command is returned unexecuted for the caller to run.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs command for updating a "WorkflowNode" object in the database..
    /// </summary>
    internal class WorkflowNodeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkflowNode>
    {
        /// <summary>
        ///  Initializes a new instance of the WorkflowNodeUpdateFactory class.
        /// </summary>
        public WorkflowNodeUpdateFactory()
        {
        }

        /// <summary>
        /// Constructs command for updating a "WorkflowNode" object in the database.
        /// </summary>
        /// <param name="db">
        /// The Database object on which the update command will be executed.
        /// </param>
        /// <param name="workflowNode">
        /// WorkflowNode object containing the information to be updated.
        /// </param>
        /// <returns>
        /// The command object that must be executed to update a WorkflowNode
        ///  object in the database.
        /// </returns>
        public DbCommand ConstructUpdateCommand(Database db, WorkflowNode workflowNode)
        {
            // The stored-procedure command is created first, so a null workflowNode only fails on
            // the next line, once the command object already exists.
            DbCommand updateWorkflowNodeCommand = db.GetStoredProcCommand("UpdateWorkflowNode");                        
            // The node ID is passed with no null branch, unlike most fields that follow, so
            // whatever value the node holds is sent as it is.
            db.AddInParameter(updateWorkflowNodeCommand, "workflowNodeID", DbType.Int32, workflowNode.WorkflowNodeID);
            // Reference-type fields are tested with == null, so a non-null empty string takes the
            // else branch and is sent as an empty string.
            if (workflowNode.WorkflowNodeName == null)
            {
                // The three-argument overload adds the named parameter without supplying a value,
                // so the parameter is still present on the command when the node has nothing for
                // it.
                db.AddInParameter(updateWorkflowNodeCommand, "workflowNodeName", DbType.String);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "workflowNodeName", DbType.String, workflowNode.WorkflowNodeName);
            }
            
            // Nullable value-type fields are tested with HasValue: a ParentWorkflowNodeID of 0
            // counts as set and is sent as 0, and only null takes the no-value branch.
            if (!workflowNode.ParentWorkflowNodeID.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "parentWorkflowNodeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "parentWorkflowNodeID", DbType.Int32, workflowNode.ParentWorkflowNodeID);
            }
            
            if (!workflowNode.WorkflowID.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "workflowID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "workflowID", DbType.Int32, workflowNode.WorkflowID);
            }
            
            if (workflowNode.SampleType == null)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "sampleType", DbType.String);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "sampleType", DbType.String, workflowNode.SampleType);
            }
            
            if (workflowNode.FlowName == null)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "flowName", DbType.String);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "flowName", DbType.String, workflowNode.FlowName);
            }
            
            if (workflowNode.UpperFraction == null)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "upperFraction", DbType.String);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "upperFraction", DbType.String, workflowNode.UpperFraction);
            }
            
            if (workflowNode.LowerFraction == null)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "lowerFraction", DbType.String);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "lowerFraction", DbType.String, workflowNode.LowerFraction);
            }
            
            if (workflowNode.Instruction == null)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "instruction", DbType.String);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "instruction", DbType.String, workflowNode.Instruction);
            }
            
            // A null Flags therefore sends no value rather than 0, which keeps "not set" distinct
            // from "no flags".
            if (!workflowNode.Flags.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "flags", DbType.Int32, workflowNode.Flags);
            }                        

            // Like workflowNodeID, locationID has no null branch and is passed through as it is.
            db.AddInParameter(updateWorkflowNodeCommand, "locationID", DbType.Int32, workflowNode.LocationID);

            if (!workflowNode.NextWorkflowNodeID.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "nextWorkflowNodeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "nextWorkflowNodeID", DbType.Int32, workflowNode.NextWorkflowNodeID);
            }
                        
            if (!workflowNode.Stage.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "stage", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "stage", DbType.Int32, workflowNode.Stage);
            }
            
            if (!workflowNode.Sequence.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "sequence", DbType.Int32, workflowNode.Sequence);
            }

            // CreatedBy and CreatedOn are sent on update as well, under the same null rule as the
            // other fields.
            if (workflowNode.CreatedBy == null)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "createdBy", DbType.String, workflowNode.CreatedBy);
            }

            if (!workflowNode.CreatedOn.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "createdOn", DbType.DateTime, workflowNode.CreatedOn);
            }

            if (workflowNode.LastUpdatedBy == null)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "lastUpdatedBy", DbType.String, workflowNode.LastUpdatedBy);
            }

            if (!workflowNode.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "lastUpdatedOn", DbType.DateTime, workflowNode.LastUpdatedOn);
            }

            // Unlike the other string fields, the description uses IsNullOrEmpty, so "" also takes
            // the no-value branch. For example, WorkflowNodeDescription "" and SampleType "" give
            // a description parameter with no value but a sampleType parameter holding "".
            if (string.IsNullOrEmpty(workflowNode.WorkflowNodeDescription))
            {
                db.AddInParameter(updateWorkflowNodeCommand, "workflowNodeDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "workflowNodeDescription", DbType.String, workflowNode.WorkflowNodeDescription);
            }

            if (!workflowNode.NodeTypeID.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "nodeTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "nodeTypeID", DbType.Int32, workflowNode.NodeTypeID);
            }

            if (!workflowNode.CompositeID.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "compositeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "compositeID", DbType.Int32, workflowNode.CompositeID);
            }
            // workflowStageID and sizeFraction are the last two parameters and follow the usual
            // HasValue and null checks.
            if (!workflowNode.WorkflowStageID.HasValue)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "workflowStageID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "workflowStageID", DbType.Int32, workflowNode.WorkflowStageID);
            }
            if (workflowNode.SizeFraction == null)
            {
                db.AddInParameter(updateWorkflowNodeCommand, "sizeFraction", DbType.String);
            }
            else
            {
                db.AddInParameter(updateWorkflowNodeCommand, "sizeFraction", DbType.String, workflowNode.SizeFraction);
            }

            // By this point the command holds all twenty-three parameters, whichever branches were
            // taken.
            return updateWorkflowNodeCommand;
        }

        /// <summary>
        /// Maps the name of a DB parameter to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">
        /// Name of the DB parameter.
        /// </param>
        /// <returns>
        /// The property name of a business entity.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is an exact, case-sensitive switch on the names used in
            // ConstructUpdateCommand, so "flowName" returns "FlowName" while "FlowName" falls to
            // the default.
            switch(dbParameter)
            {
                // Every case here only capitalises the first letter, so "nextWorkflowNodeID"
                // becomes "NextWorkflowNodeID"; any parameter added to the command needs a
                // matching case here.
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
                    
                // Unknown names, and null, end up here and raise an ArgumentException naming the
                // offending parameter, with its message taken from the InvalidParameterName
                // resource.
                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
