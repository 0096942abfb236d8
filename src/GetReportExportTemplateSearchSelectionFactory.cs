/*
 * Turns a GetReportExportTemplateSearchIdentity into the command for the
 * GetReportExportTemplateSearch stored procedure, with one input parameter per criterion. It also
 * maps those parameter names back for error reporting. The factory keeps no state, so one instance
 * can build any number of commands.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class GetReportExportTemplateSearchSelectionFactory : ISelectionFactory<GetReportExportTemplateSearchIdentity>,
                                                                   IDbToBusinessEntityNameMapper
    {
        public GetReportExportTemplateSearchSelectionFactory()
        {
        }

        #region ISelectionFactory<GetReportExportTemplateSearchIdentity> Members

        /// <summary>
        /// Every property becomes a parameter, in a fixed order, whether or not it is set. A null
        /// criterion still yields a parameter carrying a null value, so the procedure always
        /// receives all nine names.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetReportExportTemplateSearchIdentity domainObject)
        {
            var command = db.GetStoredProcCommand("GetReportExportTemplateSearch");
           
            // Parameter names are camel case and must match the procedure's parameter names;
            // renaming one here without changing the procedure breaks the call.
            db.AddInParameter(command, "reportExportTemplateID",    DbType.Int32,   domainObject.ReportExportTemplateID);            
            db.AddInParameter(command, "reportExportTemplateName",  DbType.String,  domainObject.ReportExportTemplateName);            
            db.AddInParameter(command, "reportExportTemplateTypeID",DbType.String,  domainObject.ReportExportTemplateTypeID);
            db.AddInParameter(command, "locationID",                DbType.Int32,   domainObject.LocationID);                        
            db.AddInParameter(command, "flags",                     DbType.Int32,   domainObject.Flags);            
            db.AddInParameter(command, "flagsOperator",             DbType.Int32,   domainObject.FlagsOperator);
            // currentPage and pageSize are sent as given; this method does not compute or limit
            // paging.
            db.AddInParameter(command, "currentPage",               DbType.Int32,   domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize",                  DbType.Int32,   domainObject.PageSize);            
            // sortBy is passed through as text, exactly as the caller gave it.
            db.AddInParameter(command, "sortBy",                    DbType.String,  domainObject.SortBy);
           
            return command;
        }
        #endregion

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each known name is returned unchanged rather than turned into a Pascal-case property
            // name. Anything else throws ArgumentException carrying the unknown name as ParamName.
            switch (dbParameter)
            {
                case "reportExportTemplateID":
                    return "reportExportTemplateID";
                case "reportExportTemplateName":
                    return "reportExportTemplateName";
                case "reportExportTemplateTypeID":
                    return "reportExportTemplateTypeID";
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
