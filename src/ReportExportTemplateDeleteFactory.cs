/*
 * Builds the command that deletes one report export template by id through the
 * DeleteReportExportTemplate stored procedure. It also maps that command's single parameter name
 * for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class ReportExportTemplateDeleteFactory : IDeleteFactory<int>,
                                  IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, int reportExportTemplateID)
        {
            var command = db.GetStoredProcCommand("DeleteReportExportTemplate");
            // The id is the only input; no check for zero or negative ids is made before the
            // command is built.
            db.AddInParameter(command, "reportExportTemplateID", DbType.Int32, reportExportTemplateID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The known name is returned unchanged; any other name throws ArgumentException
            // carrying it as ParamName.
            switch (dbParameter)
            {
                case "reportExportTemplateID":
                    return "reportExportTemplateID";
                default:
                    throw new ArgumentException(
                                  string.Format(
                                        CultureInfo.CurrentCulture,
                                        Generic.GenericResources.InvalidParameterName
                                        ),
                                  dbParameter);
            }
        }

        #endregion
    }
}
