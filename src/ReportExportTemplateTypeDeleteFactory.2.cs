/*
 * Builds the command that deletes one report export template type by id through the
 * DeleteReportExportTemplateType stored procedure. It also maps the command's single parameter
 * name for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class ReportExportTemplateTypeDeleteFactory : IDeleteFactory<int>,
                                  IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, int reportExportTemplateTypeID)
        {
            var command = db.GetStoredProcCommand("DeleteReportExportTemplateType");
            // The id is passed unchanged as the only input.
            db.AddInParameter(command, "reportExportTemplateTypeID", DbType.Int32, reportExportTemplateTypeID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Implemented explicitly, so it can be called only through an
        /// IDbToBusinessEntityNameMapper reference, which is how the repository's error handler
        /// receives this factory. The known name returns unchanged; any other name throws
        /// ArgumentException.
        /// </summary>
        string IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "reportExportTemplateTypeID":
                    return "reportExportTemplateTypeID";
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
