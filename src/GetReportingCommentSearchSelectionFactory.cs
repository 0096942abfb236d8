/*
 * Builds the GetReportingCommentSearch command from a GetReportingCommentSearchIdentity by adding
 * one typed input parameter for each criterion. It also translates the procedure's
 * lower-camel-case parameter names back into the identity's property names, so an error that names
 * a parameter can be reported against the matching property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetReportingCommentSearchSelectionFactory : ISelectionFactory<GetReportingCommentSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The identity is dereferenced for every parameter, so it must not be null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetReportingCommentSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetReportingCommentSearch");

            // Every parameter is added whether or not its value is null, so the procedure always
            // receives all nine. A null criterion is passed on as a null value rather than being
            // left out.
            db.AddInParameter(cmd, "reportingCommentID", DbType.Int64, domainObject.ReportingCommentID);
            db.AddInParameter(cmd, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(cmd, "recordID", DbType.Int64, domainObject.RecordID);
            db.AddInParameter(cmd, "comment", DbType.String, domainObject.Comment);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive. For example, "belongsTo" becomes "BelongsTo",
            // but "BelongsTo" would not match.
            switch (dbParameter)
            {
                case "reportingCommentID":
                    return "ReportingCommentID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "comment":
                    return "Comment";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }
            // Any name without a case above ends here, with the formatted resource message and the
            // unmatched name as the parameter name.
            throw new ArgumentException(
                String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter);
        }
    }
}
