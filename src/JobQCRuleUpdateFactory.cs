/*
 * Builds the UpdateJobQCRule stored-procedure command from a JobQCRule and maps its parameter
 * names to property names for HandleSqlException. It sends the same fields as
 * JobQCRuleInsertFactory, except that jobQCRuleID is an input holding the entity's current ID
 * instead of an output. The ID the entity already carries is therefore what the procedure
 * receives. JobQCRuleRepository.Save creates one of these per call and passes it to the inherited
 * Save.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    
    internal class JobQCRuleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobQCRule>
    {
        public DbCommand ConstructUpdateCommand(Database db, JobQCRule jobQCRule)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateJobQCRule");
            // As in the insert factory, a null property adds the parameter without a value and a
            // non-null property sends its value; every parameter is added either way.
            if (jobQCRule.Comments == null) db.AddInParameter(cmd, "comments", DbType.String); else db.AddInParameter(cmd, "comments", DbType.String, jobQCRule.Comments);
            if (jobQCRule.CreatedBy == null) db.AddInParameter(cmd, "createdBy", DbType.String); else db.AddInParameter(cmd, "createdBy", DbType.String, jobQCRule.CreatedBy);
            if (jobQCRule.CreatedOn == null) db.AddInParameter(cmd, "createdOn", DbType.DateTime); else db.AddInParameter(cmd, "createdOn", DbType.DateTime, jobQCRule.CreatedOn);
            if (jobQCRule.DepartmentID == null) db.AddInParameter(cmd, "departmentID", DbType.Int32); else db.AddInParameter(cmd, "departmentID", DbType.Int32, jobQCRule.DepartmentID);
            if (jobQCRule.Equation == null) db.AddInParameter(cmd, "equation", DbType.String); else db.AddInParameter(cmd, "equation", DbType.String, jobQCRule.Equation);
            if (jobQCRule.EquationPrefix == null) db.AddInParameter(cmd, "equationPrefix", DbType.String); else db.AddInParameter(cmd, "equationPrefix", DbType.String, jobQCRule.EquationPrefix);
            if (jobQCRule.ErrorDescription == null) db.AddInParameter(cmd, "errorDescription", DbType.String); else db.AddInParameter(cmd, "errorDescription", DbType.String, jobQCRule.ErrorDescription);
            if (jobQCRule.FlagColour == null) db.AddInParameter(cmd, "flagColour", DbType.String); else db.AddInParameter(cmd, "flagColour", DbType.String, jobQCRule.FlagColour);
            db.AddInParameter(cmd, "jobID", DbType.Int64, jobQCRule.JobID);
            db.AddInParameter(cmd, "jobQCRuleID", DbType.Int32, jobQCRule.JobQCRuleID);
            if (jobQCRule.QCRuleSetDetailID == null) db.AddInParameter(cmd, "qCRuleSetDetailID", DbType.Int32); else db.AddInParameter(cmd, "qCRuleSetDetailID", DbType.Int32, jobQCRule.QCRuleSetDetailID);
            if (jobQCRule.QCRuleSetID == null) db.AddInParameter(cmd, "qCRuleSetID", DbType.Int32); else db.AddInParameter(cmd, "qCRuleSetID", DbType.Int32, jobQCRule.QCRuleSetID);
            // This parameter is spelled qCRuleMethodID, and the mapper key below uses the same
            // spelling. Because matching there is exact, the two must change together.
            if (jobQCRule.QCRuleMethodID == null) db.AddInParameter(cmd, "qCRuleMethodID", DbType.Int32); else db.AddInParameter(cmd, "qCRuleMethodID", DbType.Int32, jobQCRule.QCRuleMethodID);
            return cmd;
        }
        
        /// <summary>
        /// Example: a validation error naming "jobQCRuleID" maps to "JobQCRuleID", but
        /// "JobQCRuleID" itself throws, because nothing is lowercased before the switch.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Any name that is not listed throws ArgumentException.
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
                case "jobQCRuleID": return "JobQCRuleID";
                case "qCRuleSetDetailID": return "QCRuleSetDetailID";
                case "qCRuleSetID": return "QCRuleSetID";
                case "qCRuleMethodID": return "QCRuleMethodID";
                case "sampleCategoryID": return "SampleCategoryID";
                default: throw new ArgumentException(dbParameter);
            }
        }
	}
}
