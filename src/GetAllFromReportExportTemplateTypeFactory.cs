/*
 * Turns the current row of a data reader into a new ReportExportTemplateType. It reads nine
 * columns by name and copies each one that is not database null onto the matching property.
 * Construct never calls Read, so the reader must already be positioned on a row, and one call
 * builds one object.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromReportExportTemplateTypeFactory : IDomainObjectFactory<ReportExportTemplateType>
    {
        /// <summary>
        /// Each column is found with GetOrdinal, which throws IndexOutOfRangeException when the
        /// name is absent, so the stored procedure's result set must contain all nine columns, even
        /// ones that are always null.
        /// </summary>
        public ReportExportTemplateType Construct(IDataReader reader)
        {
            ReportExportTemplateType reportExportTemplateType = new ReportExportTemplateType();
            int iReportExportTemplateTypeID = reader.GetOrdinal("ReportExportTemplateTypeID");
            // The null test comes before the typed getter because GetInt32 and the other typed
            // getters cannot return a database null; a null column leaves the property at whatever
            // value a new ReportExportTemplateType starts with.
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
                // LastUpdatedOn and CreatedOn are read with GetDateTime, and the name, description
                // and user columns with GetString, so each column must have the matching type or
                // the getter throws.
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
