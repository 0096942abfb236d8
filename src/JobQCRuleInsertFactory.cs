/*
 * Builds the InsertJobQCRule stored-procedure command from a JobQCRule, reads the new row's ID
 * back out of that command, and maps parameter names to property names for error reporting.
 * JobQCRuleRepository.Add hands this factory to the inherited Add, and on a SqlException passes it
 * to HandleSqlException. ConstructInsertCommand must run before SetNewID, because the ID arrives
 * in the output parameter that the command adds.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    
    internal sealed class JobQCRuleInsertFactory : IDbToBusinessEntityNameMapper, 
        IInsertFactory<JobQCRule>
    {
        /// <summary>
        /// Every parameter is added on each call, whether or not its property holds a value; only
        /// the overload that sets a value is skipped for null properties.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, JobQCRule jobQCRule)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertJobQCRule");
            // For a null property the overload without a value is used, so the parameter exists
            // with its type but gets no value here. A non-null property is sent as it is.
            if (jobQCRule.Comments == null) db.AddInParameter(cmd, "comments", DbType.String); else db.AddInParameter(cmd, "comments", DbType.String, jobQCRule.Comments);
            if (jobQCRule.CreatedBy == null) db.AddInParameter(cmd, "createdBy", DbType.String); else db.AddInParameter(cmd, "createdBy", DbType.String, jobQCRule.CreatedBy);
            if (jobQCRule.CreatedOn == null) db.AddInParameter(cmd, "createdOn", DbType.DateTime); else db.AddInParameter(cmd, "createdOn", DbType.DateTime, jobQCRule.CreatedOn);
            if (jobQCRule.DepartmentID == null) db.AddInParameter(cmd, "departmentID", DbType.Int32); else db.AddInParameter(cmd, "departmentID", DbType.Int32, jobQCRule.DepartmentID);
            if (jobQCRule.Equation == null) db.AddInParameter(cmd, "equation", DbType.String); else db.AddInParameter(cmd, "equation", DbType.String, jobQCRule.Equation);
            if (jobQCRule.EquationPrefix == null) db.AddInParameter(cmd, "equationPrefix", DbType.String); else db.AddInParameter(cmd, "equationPrefix", DbType.String, jobQCRule.EquationPrefix);
            if (jobQCRule.ErrorDescription == null) db.AddInParameter(cmd, "errorDescription", DbType.String); else db.AddInParameter(cmd, "errorDescription", DbType.String, jobQCRule.ErrorDescription);
            if (jobQCRule.FlagColour == null) db.AddInParameter(cmd, "flagColour", DbType.String); else db.AddInParameter(cmd, "flagColour", DbType.String, jobQCRule.FlagColour);
            // JobID has no null branch and is always passed with its current value.
            db.AddInParameter(cmd, "jobID", DbType.Int64, jobQCRule.JobID);
            // The new ID comes back through this output parameter, which SetNewID reads by the
            // same name.
            db.AddOutParameter(cmd, "jobQCRuleID", DbType.Int32, jobQCRule.JobQCRuleID);
            if (jobQCRule.QCRuleSetDetailID == null) db.AddInParameter(cmd, "qCRuleSetDetailID", DbType.Int32); else db.AddInParameter(cmd, "qCRuleSetDetailID", DbType.Int32, jobQCRule.QCRuleSetDetailID);
            if (jobQCRule.QCRuleSetID == null) db.AddInParameter(cmd, "qCRuleSetID", DbType.Int32); else db.AddInParameter(cmd, "qCRuleSetID", DbType.Int32, jobQCRule.QCRuleSetID);
            if (jobQCRule.QCRuleMethodID == null) db.AddInParameter(cmd, "QCRuleMethodID", DbType.Int32); else db.AddInParameter(cmd, "QCRuleMethodID", DbType.Int32, jobQCRule.QCRuleMethodID);
            return cmd;
        }
        
        public void SetNewID(Database db, DbCommand command, JobQCRule jobQCRule)
        {
			// The unboxing cast needs the procedure to leave an int in the output parameter. A
			// returned 57 becomes JobQCRuleID 57, while DBNull or any other type throws
			// InvalidCastException.
			int jobQCRuleToBeAdded = (int)db.GetParameterValue(command, "jobQCRuleID");
			jobQCRule.JobQCRuleID = jobQCRuleToBeAdded; 
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names that are not listed throw ArgumentException, and jobQCRuleID has no entry.
            switch (dbParameter)
            {
                case "comments": return "Comments";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "departmentID": return "DepartmentID";
                case "equation": return "Equation";
                case "equationPrefix": return "EquationPrefix";
                case "errorDescription": return "ErrorDescription";
                case "flagColour": return "FlagColour";
                case "jobID": return "JobID";
                case "qCRuleSetDetailID": return "QCRuleSetDetailID";
                case "qCRuleSetID": return "QCRuleSetID";
                case "QCRuleMethodID": return "QCRuleMethodID";
                case "sampleCategoryID": return "SampleCategoryID";
                default: throw new ArgumentException(dbParameter);
            }
        }
	}
}
