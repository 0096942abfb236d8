namespace BraveNor.LIMS.DAL.DataAccess
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using System.Globalization;

    /// <summary>
    /// Insert factory implementation for JobWorkflowNodeAnalysis.
    /// </summary>
    internal sealed class JobWorkflowNodeAnalysisInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobWorkflowNodeAnalysis>
    {
        #region Externally Callable Constructors

        /// <summary>
        /// Creates a new JobWorkflowNodeAnalysisInsertFactory instance.
        /// </summary>
        public JobWorkflowNodeAnalysisInsertFactory()
   {
   }

        #endregion
    
        #region IInsertFactory<JobWorkflowNodeAnalysis> Members

        /// <summary>
        /// Constructs the insert command for JobWorkflowNodeAnalysis.
        /// </summary>
        /// <param name="db">
        /// DB object to use when creating DbCommand (determines database type and stored proc naming).
        /// </param>
        /// <returns>
        /// DbCommand to insert a row for the specified JobWorkflowNodeAnalysis.
        /// </returns>
        /// <exception cref="RepositoryValidationException">
        /// A required property is not set to a valid value.
        /// </exception>
        /// <exception cref="RepositoryFailureException">
        /// Wraps any other expected data access exception that may occur.
        /// </exception>
        public DbCommand ConstructInsertCommand(Database db, JobWorkflowNodeAnalysis jobWorkflowNodeAnalysis)
    {
      // The command is built only; executing it and calling SetNewID afterwards is left to the
      // caller, so the new key is not known until then.
      DbCommand cmd = db.GetStoredProcCommand("InsertJobWorkflowNodeAnalysis");
      
      // WorkflowNodeAnalysisID, JobID and LocationID are passed as they stand with no null branch,
      // so the stored procedure always receives a value for them.
      db.AddInParameter(cmd, "workflowNodeAnalysisID", DbType.Int32, jobWorkflowNodeAnalysis.WorkflowNodeAnalysisID);
      
      db.AddInParameter(cmd, "jobID", DbType.Int64, jobWorkflowNodeAnalysis.JobID);
      
      // A null property is sent as a parameter with no value rather than being left out, so the
      // stored procedure still finds every parameter it declares.
      if(jobWorkflowNodeAnalysis.JobWorkflowNodeID == null)
      {
        db.AddInParameter(cmd, "jobWorkflowNodeID", DbType.Int32);
      }
      else
      {
        db.AddInParameter(cmd, "jobWorkflowNodeID", DbType.Int32, jobWorkflowNodeAnalysis.JobWorkflowNodeID);
      }
      
      if(jobWorkflowNodeAnalysis.SchemeID == null)
      {
        db.AddInParameter(cmd, "schemeID", DbType.Int32);
      }
      else
      {
        db.AddInParameter(cmd, "schemeID", DbType.Int32, jobWorkflowNodeAnalysis.SchemeID);
      }
      
      // Instruction, CreatedBy and LastUpdatedBy are strings; null is sent without a value, while
      // an empty string is passed through as a value.
      if(jobWorkflowNodeAnalysis.Instruction == null)
      {
        db.AddInParameter(cmd, "instruction", DbType.String);
      }
      else
      {
        db.AddInParameter(cmd, "instruction", DbType.String, jobWorkflowNodeAnalysis.Instruction);
      }
      
      if(jobWorkflowNodeAnalysis.Flags == null)
      {
        db.AddInParameter(cmd, "flags", DbType.Int32);
      }
      else
      {
        db.AddInParameter(cmd, "flags", DbType.Int32, jobWorkflowNodeAnalysis.Flags);
      }
      
      db.AddInParameter(cmd, "locationID", DbType.Int32, jobWorkflowNodeAnalysis.LocationID);
      
      if(jobWorkflowNodeAnalysis.CreatedBy == null)
      {
        db.AddInParameter(cmd, "createdBy", DbType.String);
      }
      else
      {
        db.AddInParameter(cmd, "createdBy", DbType.String, jobWorkflowNodeAnalysis.CreatedBy);
      }
      
      // The audit dates are taken from the entity as given; nothing here fills them in when they
      // are null.
      if(jobWorkflowNodeAnalysis.CreatedOn == null)
      {
        db.AddInParameter(cmd, "createdOn", DbType.DateTime);
      }
      else
      {
        db.AddInParameter(cmd, "createdOn", DbType.DateTime, jobWorkflowNodeAnalysis.CreatedOn);
      }
      
      if(jobWorkflowNodeAnalysis.LastUpdatedBy == null)
      {
        db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
      }
      else
      {
        db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, jobWorkflowNodeAnalysis.LastUpdatedBy);
      }
      
      if(jobWorkflowNodeAnalysis.LastUpdatedOn == null)
      {
        db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
      }
      else
      {
        db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, jobWorkflowNodeAnalysis.LastUpdatedOn);
      }
      

      // Declared as an output parameter so the stored procedure can return the key it generated;
      // SetNewID reads it back after execution.
      db.AddOutParameter(cmd, "jobWorkflowNodeAnalysisID", DbType.Int32, jobWorkflowNodeAnalysis.JobWorkflowNodeAnalysisID);
      return cmd;
    }

        /// <summary>
        /// Sets the domain object ID from the database insert command.
        /// </summary>
        /// <param name="db">
        /// DB object to use when retrieving inserted ID.
        /// command.
        /// </param>
        /// <param name="command">
        /// DB command executed.
        /// </param>
        /// <param name="jobWorkflowNodeAnalysis">
        /// JobWorkflowNodeAnalysis instance to set ID value of.
        /// </param>
        /// <exception cref="RepositoryValidationException">
        /// A required property is not set to a valid value.
        /// </exception>
        /// <exception cref="RepositoryFailureException">
        /// Wraps any other expected data access exception that may occur.
        /// </exception>
        public void SetNewID(Database db, DbCommand command, JobWorkflowNodeAnalysis jobWorkflowNodeAnalysis)
    {
      // The cast to int throws if the output value comes back as DBNull, so the procedure has to
      // set this parameter on every successful insert.
      jobWorkflowNodeAnalysis.JobWorkflowNodeAnalysisID = (int) db.GetParameterValue(command, "JobWorkflowNodeAnalysisID");
    }

    #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the DB parameter name to a JobWorkflowNodeAnalysis business entity property name.
        /// </summary>
        /// <returns>
        /// The business entity property name associated with the parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// A matching business entity property name does not exist for the given DB parameter name.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // The keys are the camel-case parameter names used above; a validation message naming any
      // other parameter ends in the ArgumentException below instead of a validation failure.
      switch(dbParameter)
      {
        case "jobWorkflowNodeAnalysisID":
          return "JobWorkflowNodeAnalysisID";
        case "workflowNodeAnalysisID":
          return "WorkflowNodeAnalysisID";
        case "jobID":
          return "JobID";
        case "jobWorkflowNodeID":
          return "JobWorkflowNodeID";
        case "schemeID":
          return "SchemeID";
        case "instruction":
          return "Instruction";
        case "flags":
          return "Flags";
        case "locationID":
          return "LocationID";
        case "createdBy":
          return "CreatedBy";
        case "createdOn":
          return "CreatedOn";
        case "lastUpdatedBy":
          return "LastUpdatedBy";
        case "lastUpdatedOn":
          return "LastUpdatedOn";
      }
      
      // Reached for any parameter name not listed, including null, which no case matches.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
    }

        #endregion
    }
}
