/*
 * Builds the command for the GetResultHistorySearch stored procedure from a
 * GetResultHistorySearchIdentity, passing each filter, paging and sort value as an input
 * parameter. It also maps those parameter names back to the identity's property names.
 * ResultHistoryRepository uses that mapping when a validation error raised by the procedure names
 * a parameter, so the error can be reported against the matching property.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultHistorySearchSelectionFactory : ISelectionFactory<GetResultHistorySearchIdentity>
    {
        /// <summary>
        /// domainObject must not be null, because each of its properties is read without a check.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetResultHistorySearchIdentity domainObject)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetResultHistorySearch");
            // The long? values go out as Int64 and the int? values as Int32, matching the widths
            // of the identity's properties.
            db.AddInParameter(selectCommand, "jobSampleElement", System.Data.DbType.String, domainObject.JobSampleElement);
            db.AddInParameter(selectCommand, "auditId", System.Data.DbType.Int64, domainObject.AuditId);
            db.AddInParameter(selectCommand, "originalUnitId", System.Data.DbType.Int32, domainObject.OriginalUnitId);
            db.AddInParameter(selectCommand, "resultID", System.Data.DbType.Int64, domainObject.ResultID);
            db.AddInParameter(selectCommand, "lastUpdatedBy", System.Data.DbType.String, domainObject.LastUpdatedBy);
            db.AddInParameter(selectCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch compares names exactly, so case matters: "jobSampleElement" is recognised
            // but "JobSampleElement" is not.
            switch (dbParameter)
            {
                // Each case returns the identity property spelled the same way with an upper-case
                // first letter; for example, "auditId" gives "AuditId".
                case "jobSampleElement":
                    return "JobSampleElement";
                case "auditId":
                    return "AuditId";
                case "originalUnitId":
                    return "OriginalUnitId";
                case "resultID":
                    return "ResultID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }

            // Any name not listed, including null, ends here in an ArgumentException whose
            // parameter name is the unrecognised name, so the caller can see which name failed.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }

}
