/*
 * Turns a GetReportExportTemplateTypeSearchIdentity into the command for the
 * GetReportExportTemplateTypeSearch stored procedure, with one input parameter per criterion. It
 * also maps the parameter names back for error reporting. It holds no state, so one instance may
 * build many commands.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class GetReportExportTemplateTypeSearchSelectionFactory : ISelectionFactory<GetReportExportTemplateTypeSearchIdentity>,
                                                                   IDbToBusinessEntityNameMapper
    {
        public GetReportExportTemplateTypeSearchSelectionFactory()
        {
        }

        #region ISelectionFactory<GetReportExportTemplateTypeSearchIdentity> Members

        /// <summary>
        /// Adds all eight criteria in a fixed order, whether set or not. A null criterion still
        /// becomes a parameter carrying a null value, so the procedure always receives every name.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetReportExportTemplateTypeSearchIdentity domainObject)
        {
            var command = db.GetStoredProcCommand("GetReportExportTemplateTypeSearch");
           
            // These camel-case names must match the procedure's parameters; changing one side
            // alone breaks the call.
            db.AddInParameter(command, "reportExportTemplateTypeID", DbType.Int32,  domainObject.ReportExportTemplateTypeID);            
            db.AddInParameter(command, "reportExportTemplateTypeName", DbType.String,  domainObject.ReportExportTemplateTypeName);                        
            db.AddInParameter(command, "locationID", DbType.Int32,   domainObject.LocationID);                        
            db.AddInParameter(command, "flags", DbType.Int32,   domainObject.Flags);            
            db.AddInParameter(command, "flagsOperator", DbType.Int32,   domainObject.FlagsOperator);
            // Paging values go through as given; no bounds are applied here.
            db.AddInParameter(command, "currentPage", DbType.Int32,   domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32,   domainObject.PageSize);            
            // sortBy is sent as the caller's raw text.
            db.AddInParameter(command, "sortBy", DbType.String,  domainObject.SortBy);
           
            return command;
        }
        #endregion

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Known names come back unchanged in camel case rather than as property names; unknown
            // names throw ArgumentException with the name as ParamName.
            switch (dbParameter)
            {
                case "reportExportTemplateTypeID":
                    return "reportExportTemplateTypeID";
                case "reportExportTemplateTypeName":
                    return "reportExportTemplateTypeName";                
                case "locationID":
                    return "locationID";
                case "flags":
                    return "flags";
                case "flagsOperator":
                    return "flagsOperator";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    throw new ArgumentException(
                                  String.Format(
                                        CultureInfo.CurrentCulture,
                                        Generic.GenericResources.InvalidParameterName
                                        ),
                                  dbParameter);
            }
        }
    }
}
