/*
 * Builds the GetJobQCRuleSearch stored-procedure command from a GetJobQCRuleSearchIdentity, and
 * maps the procedure's parameter names back to property names when the repository translates a
 * validation error. Each of the eleven identity properties becomes one typed input parameter, and
 * the mapper has one case for each of those eleven names. Adding a filter therefore means adding
 * it to the identity, the command and the mapper together.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    internal sealed class GetJobQCRuleSearchSelectionFactory : ISelectionFactory<GetJobQCRuleSearchIdentity>, 
		IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Nullable values are passed as they are, without the null branches that the insert and
        /// update factories use. equationPrefix and equation are spelled in lower camel case, and
        /// the mapper below must keep that exact spelling.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetJobQCRuleSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetJobQCRuleSearch");
			db.AddInParameter(cmd, "JobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(cmd, "QCRuleSetID", DbType.Int32, domainObject.QCRuleSetID);
			db.AddInParameter(cmd, "QCRuleSetDetailID", DbType.Int32, domainObject.QCRuleSetDetailID);
			db.AddInParameter(cmd, "DepartmentID", DbType.Int32, domainObject.DepartmentID);
			db.AddInParameter(cmd, "SampleCategoryID", DbType.Int32, domainObject.SampleCategoryID);
			db.AddInParameter(cmd, "equationPrefix", DbType.String, domainObject.EquationPrefix);
			db.AddInParameter(cmd, "FlagColour", DbType.String, domainObject.FlagColour);
			db.AddInParameter(cmd, "equation", DbType.String, domainObject.Equation);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // An unknown name throws with the resource message and the name as the parameter.
            switch (dbParameter)
            {
                // The match is case-sensitive, so a procedure that reports "jobid" instead of
                // "JobID" falls through to the default and throws.
                case "JobID": return "jobID";
				case "QCRuleSetID" : return "QCRuleSetID";
				case "QCRuleSetDetailID" : return "QCRuleSetDetailID";
				case "DepartmentID" : return "DepartmentID";
				case "SampleCategoryID" : return "SampleCategoryID";
				case "FlagColour": return "FlagColour";
				case "equationPrefix": return "EquationPrefix";
				case "equation": return "Equation";
                case "currentPage": return "currentPage";
                case "pageSize": return "pageSize";
                case "sortBy": return "sortBy";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
