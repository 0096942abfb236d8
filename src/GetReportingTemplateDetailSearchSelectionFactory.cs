using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines a class that is used to build a selection query. 
    /// </summary>
    internal sealed class GetReportingTemplateDetailSearchSelectionFactory : ISelectionFactory<GetReportingTemplateDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {     
        /// <summary>
        /// Returns a Gets a Selection Command It's a SQL Command that can be executed against the database
        /// and will result in a DataReader of records from the database being returned.
        /// </summary>
        /// <param name="db">The database instance the command is executed against.</param>
        /// <param name="domainObject">Represents the criteria or sorting that is to be used when retrieving the entities from repository.</param>     
        public DbCommand ConstructSelectCommand(Database db, GetReportingTemplateDetailSearchIdentity domainObject)
        {
            // Builds the paged search command. Every filter is passed even when it is null, so the
            // stored procedure decides how a null criterion is treated. The parameter names must
            // match the cases in MapDbParameterToBusinessEntityProperty below, or a validation
            // error raised for them cannot be mapped.
            DbCommand command = db.GetStoredProcCommand("GetReportingTemplateDetailSearch");

            db.AddInParameter(command, "reportingTemplateDetailID", DbType.Int32, domainObject.ReportingTemplateDetailID);
            db.AddInParameter(command, "reportingTemplateID", DbType.Int32, domainObject.ReportingTemplateID);
            db.AddInParameter(command, "detailType", DbType.String, domainObject.DetailType);
            db.AddInParameter(command, "sequence", DbType.Int16, domainObject.Sequence);
            db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(command, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(command, "value1", DbType.String, domainObject.Value1);
            db.AddInParameter(command, "value2", DbType.String, domainObject.Value2);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sorting travel as plain parameters. The page number, page size and sort
            // text are interpreted only inside the stored procedure.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        /// <summary>
        /// Returns a Property Name of the Gets a Business Entity 
        /// </summary>
        /// <param name="dbParameter">Represents the database parameter</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Turns a parameter name reported in a database validation error back into the entity
            // property name. For example "sequence" becomes "Sequence". Matching is exact and
            // case-sensitive, and any unlisted name throws ArgumentException.
            switch (dbParameter)
            {
                case ("reportingTemplateDetailID"): return ("ReportingTemplateDetailID");
                case ("reportingTemplateID"): return ("ReportingTemplateID");
                case ("detailType"): return ("DetailType");
                case ("sequence"): return ("Sequence");
                case ("belongsTo"): return ("BelongsTo");
                case ("recordID"): return ("RecordID");
                case ("value1"): return ("Value1");
                case ("value2"): return ("Value2");
                case ("flags"): return ("Flags");
                case ("currentPage"): return ("CurrentPage");
                case ("pageSize"): return ("PageSize");
                case ("sortBy"): return ("SortBy");
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
   }
}
