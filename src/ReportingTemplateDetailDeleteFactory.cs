/*
 * Builds the command that deletes a single reporting template detail by its ID. It also maps that
 * command's parameter name back to an entity property for the repository's HandleSqlException.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ReportingTemplateDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructDeleteCommand(Database db, int ReportingTemplateDetailID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteReportingTemplateDetail");

            db.AddInParameter(command, "ReportingTemplateDetailID", DbType.Int32, ReportingTemplateDetailID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case ("ReportingTemplateDetailID"): return ("ReportingTemplateDetailID"); 
                // Any name other than the one parameter this command sends is rejected with an
                // ArgumentException that names it.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
