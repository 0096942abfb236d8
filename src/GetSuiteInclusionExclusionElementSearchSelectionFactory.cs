/*
 * Turns a search identity into a command for the GetSuiteInclusionExclusionElementSearch stored
 * procedure, and translates that procedure's parameter names back into entity property names. The
 * repository creates one of these for each search and uses it to build the command. It hands the
 * same object to its SQL error handler, which calls the mapper with the parameter name that a
 * validation error reports, so the resulting exception can name the property instead.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Using Directives

    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    #endregion

    // Factory to construct a data sql command
    internal sealed class GetSuiteInclusionExclusionElementSearchSelectionFactory : ISelectionFactory<GetSuiteInclusionExclusionElementSearchIdentity>, 
                                                                IDbToBusinessEntityNameMapper
	{
	    #region ISelectionFactory<GetSuiteInclusionExclusionElementSearchIdentity> Members

	    public DbCommand ConstructSelectCommand(Database db, GetSuiteInclusionExclusionElementSearchIdentity domainObject)
	    {
			// Create the command
	        DbCommand command = db.GetStoredProcCommand("GetSuiteInclusionExclusionElementSearch");

			// All ten parameters are added on every call, null values included, under names that
			// match the cases in the mapper below; the job id and flags use Int64, while the
			// element id, scheme id and paging values use Int32.
			db.AddInParameter(command, "suiteInclusionExclusionElementID", DbType.Int32, domainObject.SuiteInclusionExclusionElementID);
			db.AddInParameter(command, "schemeID", DbType.Int32, domainObject.SchemeID);
			db.AddInParameter(command, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(command, "specType", DbType.String, domainObject.SpecType);
			db.AddInParameter(command, "elementSymbol", DbType.String, domainObject.ElementSymbol);
			db.AddInParameter(command, "reportedName", DbType.String, domainObject.ReportedName);
			db.AddInParameter(command, "flags", DbType.Int64, domainObject.Flags);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			
			// Return the command
	        return command;
	    }

	    #endregion

	    #region IDbToBusinessEntityNameMapper Members

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // Matching is exact and case-sensitive: "specType" returns "SpecType", but "SpecType"
            // or "specTypes" falls through to the default.
            switch (dbParameter)
            {
                case "suiteInclusionExclusionElementID":
                    return "SuiteInclusionExclusionElementID";
                case "schemeID":
                    return "SchemeID";
                case "jobID":
                    return "JobID";
                case "specType":
                    return "SpecType";
                case "elementSymbol":
                    return "ElementSymbol";
                case "reportedName":
                    return "ReportedName";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // An unknown name throws ArgumentException whose message is the resource
                    // string formatted with no arguments and whose parameter name is the rejected
                    // value.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                                                               GenericResources.InvalidParameterName,
                                                               new object[] { }),
                                                dbParameter);
            }
	    }

	    #endregion
	}
}
