/*
 * Builds the GetCaveatsByReportingTemplateIDs stored-procedure command from one string holding the
 * wanted template keys, and maps its camel-case parameter name to the Pascal-case property name.
 * The string is passed through untouched, so its format and the empty-string case are settled by
 * the procedure.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCaveatsByReportingTemplateIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, string reportingTemplateIDs)
        {
            DbCommand command = db.GetStoredProcCommand("GetCaveatsByReportingTemplateIDs");
            db.AddInParameter(command, "reportingTemplateIDs", DbType.String, reportingTemplateIDs);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Matching is case-sensitive: only "reportingTemplateIDs" succeeds, and other
                // names throw ArgumentException.
                case "reportingTemplateIDs":
                    return "ReportingTemplateIDs";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
