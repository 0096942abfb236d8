/*
 * Creates the command that looks up a single report export template type by its integer id through
 * the GetReportExportTemplateTypeByID stored procedure. It also maps that command's one parameter
 * name back for error reporting, so the same object serves as both query builder and error-name
 * mapper.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class GetReportExportTemplateTypeByIDSelectionFactory : ISelectionFactory<int>,
                                                                   IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// Create database command for retrieving data by report export template type id.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="reportExportTemplateTypeID">The report export template type id.</param>
        /// <returns>The DBCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, int reportExportTemplateTypeID)
        {
            var command = db.GetStoredProcCommand("GetReportExportTemplateTypeByID");
            // The id goes in as Int32 unchanged; zero or negative ids are not rejected here.
            db.AddInParameter(command, "reportExportTemplateTypeID", DbType.Int32, reportExportTemplateTypeID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityParameterMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only reportExportTemplateTypeID is known, and it comes back unchanged; any other
            // name throws ArgumentException with that name as ParamName.
            switch (dbParameter)
            {
                case "reportExportTemplateTypeID":
                    return "reportExportTemplateTypeID";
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
