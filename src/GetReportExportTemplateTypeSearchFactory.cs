/*
 * Builds one ReportExportTemplateType from the current row of the search result, copying each
 * non-null column of nine onto its property. The search procedure's result must therefore carry
 * these columns by name, whatever paging and sorting parameters it was called with.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetReportExportTemplateTypeSearchFactory : IDomainObjectFactory<ReportExportTemplateType>
    {
        /// <summary>
        /// Column positions are found by name rather than by index, so extra columns in the result
        /// are ignored, but a missing one makes GetOrdinal throw IndexOutOfRangeException.
        /// </summary>
        public ReportExportTemplateType Construct(IDataReader reader)
        {
            ReportExportTemplateType reportExportTemplateType = new ReportExportTemplateType();
            int iReportExportTemplateTypeID = reader.GetOrdinal("ReportExportTemplateTypeID");
            // Each field is guarded by IsDBNull because the typed getters cannot return a database
            // null; skipped fields keep the values a new object starts with.
            if (!reader.IsDBNull(iReportExportTemplateTypeID))
            {
                reportExportTemplateType.ReportExportTemplateTypeID = reader.GetInt32(iReportExportTemplateTypeID);
            }
            int iReportExportTemplateTypeName = reader.GetOrdinal("ReportExportTemplateTypeName");
            if (!reader.IsDBNull(iReportExportTemplateTypeName))
            {
                reportExportTemplateType.ReportExportTemplateTypeName = reader.GetString(iReportExportTemplateTypeName);
            }
            int iReportExportTemplateTypeDescription = reader.GetOrdinal("ReportExportTemplateTypeDescription");
            if (!reader.IsDBNull(iReportExportTemplateTypeDescription))
            {
                reportExportTemplateType.ReportExportTemplateTypeDescription = reader.GetString(iReportExportTemplateTypeDescription);
            }
            int iLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(iLocationID))
            {
                reportExportTemplateType.LocationID = reader.GetInt32(iLocationID);
            }
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                // LastUpdatedOn and CreatedOn use GetDateTime, and the name and user columns use
                // GetString, so those columns must have matching types or the getter throws.
                reportExportTemplateType.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                reportExportTemplateType.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                reportExportTemplateType.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                reportExportTemplateType.CreatedBy = reader.GetString(iCreatedBy);
            }
            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                reportExportTemplateType.Flags = reader.GetInt32(iFlags);
            }
            return reportExportTemplateType;
        }
    }
}
