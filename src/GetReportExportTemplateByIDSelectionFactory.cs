/*
 * Builds the command that fetches a single report export template by its integer id and, for error
 * reporting, maps that command's one parameter name back to a name. ConstructSelectCommand wraps
 * the GetReportExportTemplateByID stored procedure with a single Int32 input.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class GetReportExportTemplateByIDSelectionFactory : ISelectionFactory<int>,
                                                                   IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// Create database command for retrieving data by report export template id.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="reportExportTemplateID">The report export template id.</param>
        /// <returns>The DBCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, int reportExportTemplateID)
        {
            var command = db.GetStoredProcCommand("GetReportExportTemplateByID");
            // The parameter name must match the procedure's; the id is sent as given, with no
            // check for zero or negative values.
            db.AddInParameter(command, "reportExportTemplateID", DbType.Int32, reportExportTemplateID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityParameterMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Returns the known name unchanged; any other name throws ArgumentException with the
            // resource text as the message and the unknown name as ParamName.
            switch (dbParameter)
            {
                case "reportExportTemplateID":
                    return "reportExportTemplateID";
                default:
                    throw new ArgumentException(
                                  String.Format(
                                        CultureInfo.CurrentCulture,
                                        Generic.GenericResources.InvalidParameterName
                                        ),
                                  dbParameter);
            }
        }

        #endregion
    }
}
