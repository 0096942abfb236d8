/*
 * Builds the paged search command for report event items and maps its parameter names back to
 * property names. ConstructSelectCommand copies nine fields of the search identity into
 * stored-procedure parameters: six filters plus current page, page size and sort order.
 * MapDbParameterToBusinessEntityProperty turns a camelCase parameter name, taken from a database
 * validation message, into the matching PascalCase property name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetReportEventItemSearchSelectionFactory : ISelectionFactory<GetReportEventItemSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors 

        public GetReportEventItemSearchSelectionFactory() { }

        #endregion

        #region Interface members 

        public DbCommand ConstructSelectCommand(Database db, GetReportEventItemSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetReportEventItemSearch"); 

            // Every value is passed exactly as the identity holds it, with no null branch. The
            // insert and update factories differ here: they add a parameter without a value when a
            // field is null.
            db.AddInParameter(cmd, "reportEventItemID", DbType.Int32, domainObject.ReportEventItemID);
            db.AddInParameter(cmd, "reportEventID", DbType.Int32, domainObject.ReportEventID);
            db.AddInParameter(cmd, "reportBatchEventID", DbType.Int32, domainObject.ReportBatchEventID);
            db.AddInParameter(cmd, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(cmd, "recordID", DbType.Int64, domainObject.RecordID);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            // The three paging and sorting values are handed over unchanged, and this code does
            // not check their ranges.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

            return cmd; 
        }

        #endregion

        #region IDbToBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive. For example, "flags" returns "Flags", while
            // "Flags" falls to the default branch and throws.
            switch (dbParameter)
            { 
                case "reportEventItemID":
                    return "ReportEventItemID";
                case "reportEventID":
                    return "ReportEventID";
                case "reportBatchEventID":
                    return "ReportBatchEventID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
