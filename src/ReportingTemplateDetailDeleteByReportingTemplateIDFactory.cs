/*
 * Builds the stored-procedure command that deletes reporting template details by their template
 * ID. It also maps that command's one parameter name back to an entity property when the
 * repository's HandleSqlException reports a validation error.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ReportingTemplateDetailDeleteByReportingTemplateIDFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructDeleteCommand(Database db, int ReportingTemplateDetailID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteReportingTemplateDetailByReportingTemplateID");

            // The argument is named ReportingTemplateDetailID but is sent as the
            // ReportingTemplateID parameter, so callers pass a template ID.
            db.AddInParameter(command, "ReportingTemplateID", DbType.Int32, ReportingTemplateDetailID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case ("ReportingTemplateID"): return ("ReportingTemplateID"); 
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
