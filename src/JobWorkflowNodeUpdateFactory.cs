/*
 * Builds the stored-procedure command that writes a JobWorkflowNode's fields to the database, and
 * maps that procedure's parameter names back to entity property names. ConstructUpdateCommand adds
 * one input parameter per property, with a DbType matching the field, and adds optional fields
 * without a value when they are null. MapDbParameterToBusinessEntityProperty is the reverse
 * lookup: JobWorkflowNodeRepository.Save hands this class to the base Save and, on a SqlException,
 * to HandleSqlException, which uses it to name the property a validation error refers to. The two
 * methods therefore have to list the same parameter names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{   
	using System;
	using System.Globalization;
	using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Data;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common; 
	
    /// <summary>
    /// NOTE: This class does not need to be MODIFIED.
    /// </summary>
	internal class JobWorkflowNodeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobWorkflowNode>
    {
        /// <summary>
        /// Constructs a command to update a JobWorkflowNode in the database.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, JobWorkflowNode jobWorkflowNode)
        {
            // The procedure name and each parameter name below must match UpdateJobWorkflowNode's
            // own parameters, since stored-procedure parameters are bound by name.
            DbCommand cmd = db.GetStoredProcCommand("UpdateJobWorkflowNode");
            // jobWorkflowNodeID, jobID, workflowNodeID and locationID are added without a null
            // check, so their values go to the procedure exactly as the entity holds them.
            db.AddInParameter(cmd, "jobWorkflowNodeID", DbType.Int32, jobWorkflowNode.JobWorkflowNodeID);
            

			// jobID is the only Int64 parameter; every other numeric field goes as Int32.
			db.AddInParameter(cmd, "jobID", DbType.Int64, jobWorkflowNode.JobID);
            

			db.AddInParameter(cmd, "workflowNodeID", DbType.Int32, jobWorkflowNode.WorkflowNodeID);
			// For optional fields a null property selects the overload that adds the parameter
			// with no value, so every parameter is present on every call whether or not the field
			// is set.
			if(jobWorkflowNode.WorkflowNodeName == null)
				db.AddInParameter(cmd, "workflowNodeName", DbType.String);
			else
				db.AddInParameter(cmd, "workflowNodeName", DbType.String, jobWorkflowNode.WorkflowNodeName);


			if(jobWorkflowNode.ParentWorkflowNodeID == null)
				db.AddInParameter(cmd, "parentWorkflowNodeID", DbType.Int32);
			else
				db.AddInParameter(cmd, "parentWorkflowNodeID", DbType.Int32, jobWorkflowNode.ParentWorkflowNodeID);


			if(jobWorkflowNode.WorkflowID == null)
				db.AddInParameter(cmd, "workflowID", DbType.Int32);
			else
				db.AddInParameter(cmd, "workflowID", DbType.Int32, jobWorkflowNode.WorkflowID);
			if(jobWorkflowNode.SampleType == null)
				db.AddInParameter(cmd, "sampleType", DbType.String);
			else
				db.AddInParameter(cmd, "sampleType", DbType.String, jobWorkflowNode.SampleType);
			if(jobWorkflowNode.FlowName == null)
				db.AddInParameter(cmd, "flowName", DbType.String);
			else
				db.AddInParameter(cmd, "flowName", DbType.String, jobWorkflowNode.FlowName);
			if(jobWorkflowNode.UpperFraction == null)
				db.AddInParameter(cmd, "upperFraction", DbType.String);
			else
				db.AddInParameter(cmd, "upperFraction", DbType.String, jobWorkflowNode.UpperFraction);
			if(jobWorkflowNode.LowerFraction == null)
				db.AddInParameter(cmd, "lowerFraction", DbType.String);
			else
				db.AddInParameter(cmd, "lowerFraction", DbType.String, jobWorkflowNode.LowerFraction);
			if(jobWorkflowNode.Instruction == null)
				db.AddInParameter(cmd, "instruction", DbType.String);
			else
				db.AddInParameter(cmd, "instruction", DbType.String, jobWorkflowNode.Instruction);


			if(jobWorkflowNode.Flags == null)
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32, jobWorkflowNode.Flags);
            

			db.AddInParameter(cmd, "locationID", DbType.Int32, jobWorkflowNode.LocationID);


			if(jobWorkflowNode.NextWorkflowNodeID == null)
				db.AddInParameter(cmd, "nextWorkflowNodeID", DbType.Int32);
			else
				db.AddInParameter(cmd, "nextWorkflowNodeID", DbType.Int32, jobWorkflowNode.NextWorkflowNodeID);


			if(jobWorkflowNode.Stage == null)
				db.AddInParameter(cmd, "stage", DbType.Int32);
			else
				db.AddInParameter(cmd, "stage", DbType.Int32, jobWorkflowNode.Stage);


			if(jobWorkflowNode.Sequence == null)
				db.AddInParameter(cmd, "sequence", DbType.Int32);
			else
				db.AddInParameter(cmd, "sequence", DbType.Int32, jobWorkflowNode.Sequence);
			if(jobWorkflowNode.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", DbType.String);
			else
				db.AddInParameter(cmd, "createdBy", DbType.String, jobWorkflowNode.CreatedBy);


			if(jobWorkflowNode.CreatedOn == null)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, jobWorkflowNode.CreatedOn);
			if(jobWorkflowNode.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, jobWorkflowNode.LastUpdatedBy);


			// createdOn and lastUpdatedOn go as DbType.DateTime and are left without a value when
			// the property is null.
			if(jobWorkflowNode.LastUpdatedOn == null)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, jobWorkflowNode.LastUpdatedOn);
            

			// Unlike the other text fields, the description uses IsNullOrEmpty, so an empty string
			// is sent the same way as null: a description of "" takes the no-value branch, while a
			// sampleType of "" is sent as "".
			if(string.IsNullOrEmpty(jobWorkflowNode.WorkflowNodeDescription))
                db.AddInParameter(cmd, "workflowNodeDescription", DbType.String);
            else
                db.AddInParameter(cmd, "workflowNodeDescription", DbType.String, jobWorkflowNode.WorkflowNodeDescription);
			if(jobWorkflowNode.NodeTypeID == null)
				db.AddInParameter(cmd, "nodeTypeID", DbType.Int32);
			else
				db.AddInParameter(cmd, "nodeTypeID", DbType.Int32, jobWorkflowNode.NodeTypeID);


			if(jobWorkflowNode.CompositeID == null)
				db.AddInParameter(cmd, "compositeID", DbType.Int32);
			else
				db.AddInParameter(cmd, "compositeID", DbType.Int32, jobWorkflowNode.CompositeID);


			if(jobWorkflowNode.JobWorkflowStageID == null)
				db.AddInParameter(cmd, "jobWorkflowStageID", DbType.Int32);
			else
				db.AddInParameter(cmd, "jobWorkflowStageID", DbType.Int32, jobWorkflowNode.JobWorkflowStageID);
			if(jobWorkflowNode.SizeFraction == null)
				db.AddInParameter(cmd, "sizeFraction", DbType.String);
			else
				db.AddInParameter(cmd, "sizeFraction", DbType.String, jobWorkflowNode.SizeFraction);

            // Nothing is executed here; the command is only built and returned.
            return cmd;
        }
        
        /// <summary>
        /// Constructs the name of the business entity property that a database parameter maps.
        /// 
        /// Uses a switch statement instead of reflection for performance.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is case-sensitive and holds one case for each of the twenty-five
            // parameter names added in ConstructUpdateCommand. HandleSqlException passes in the
            // text before the first ':' of a validation error, so an error reported as
            // "sequence:..." maps to "Sequence" and becomes a RepositoryValidationException on
            // that property.
            switch (dbParameter)
            {
                // Keys follow the camel-case parameter names and values the property names;
                // "JobWorkflowNodeID" with a capital J would not match and falls to default.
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
                    

                    
                // Any other name lands here, including a known name in different case or with
                // surrounding spaces.
                default:
					// When thrown from inside HandleSqlException, this ArgumentException takes the
					// place of the validation exception the caller would otherwise receive.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
