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
    /// Update factory implementation for JobWorkflowNodeAnalysis.
    /// </summary>
    internal class JobWorkflowNodeAnalysisUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobWorkflowNodeAnalysis>
    {
        #region Externally Callable Constructors

        /// <summary>
        /// Creates a new JobWorkflowNodeAnalysisUpdateFactory instance.
        /// </summary>
        public JobWorkflowNodeAnalysisUpdateFactory()
   {
   }

        #endregion
    
        #region IUpdateFactory<JobWorkflowNodeAnalysis> Members

        /// <summary>
        /// Constructs the update command for JobWorkflowNodeAnalysis.
        /// </summary>
        /// <param name="db">
        /// DB object to use when creating DbCommand (determines database type and stored proc naming).
        /// </param>
        /// <returns>
        /// DbCommand to update data for the specified JobWorkflowNodeAnalysis.
        /// </returns>
        /// <exception cref="RepositoryValidationException">
        /// A required property is not set to a valid value.
        /// </exception>
        /// <exception cref="RepositoryFailureException">
        /// Wraps any other expected data access exception that may occur.
        /// </exception>
        public DbCommand ConstructUpdateCommand(Database db, JobWorkflowNodeAnalysis jobWorkflowNodeAnalysis)
    {
      // Unlike insert, the key goes in as an input to pick the row to update, and no output
      // parameter is added.
      DbCommand cmd = db.GetStoredProcCommand("UpdateJobWorkflowNodeAnalysis");
      
      // The key is sent as it stands; a default of zero is passed like any other value.
      db.AddInParameter(cmd, "jobWorkflowNodeAnalysisID", DbType.Int32, jobWorkflowNodeAnalysis.JobWorkflowNodeAnalysisID);
      
      db.AddInParameter(cmd, "workflowNodeAnalysisID", DbType.Int32, jobWorkflowNodeAnalysis.WorkflowNodeAnalysisID);
      
      // JobID is sent as Int64 to match its long type; sending Int32 would not hold keys beyond
      // the int range.
      db.AddInParameter(cmd, "jobID", DbType.Int64, jobWorkflowNodeAnalysis.JobID);
      
      // Null properties go in as parameters without a value so the procedure's parameter list is
      // always complete.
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
      
      // LocationID has no null branch, so the stored procedure always receives a value for it.
      db.AddInParameter(cmd, "locationID", DbType.Int32, jobWorkflowNodeAnalysis.LocationID);
      
      if(jobWorkflowNodeAnalysis.CreatedBy == null)
      {
        db.AddInParameter(cmd, "createdBy", DbType.String);
      }
      else
      {
        db.AddInParameter(cmd, "createdBy", DbType.String, jobWorkflowNodeAnalysis.CreatedBy);
      }
      
      // CreatedOn is sent back on every update, so the caller has to keep the stored value to
      // avoid overwriting it with null.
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
      
      return cmd;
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
      // This list must match the parameter names added above for validation errors to map to
      // properties.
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
      
      // Unlisted names, including null, fall through to here.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
    }

        #endregion
    }
}
