/*
 * Turns one row of the by-ID result into a new ReportExportTemplateType, copying each of nine
 * named columns onto the matching property when the column is not database null. It reads the same
 * columns with the same getters as GetAllFromReportExportTemplateTypeFactory and
 * GetReportExportTemplateTypeSearchFactory, so a change to the row shape has to be made in each.
 * It never advances the reader; it works only on the row it is given.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetReportExportTemplateTypeByIDFactory : IDomainObjectFactory<ReportExportTemplateType>
    {
        /// <summary>
        /// Every lookup uses GetOrdinal, which throws IndexOutOfRangeException when the column name
        /// is absent, so the by-ID procedure's result must include all nine columns.
        /// </summary>
        public ReportExportTemplateType Construct(IDataReader reader)
        {
            ReportExportTemplateType reportExportTemplateType = new ReportExportTemplateType();
            int iReportExportTemplateTypeID = reader.GetOrdinal("ReportExportTemplateTypeID");
            // Testing IsDBNull first keeps GetInt32 from being called on a null; for a null ID the
            // object keeps its initial ReportExportTemplateTypeID.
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
            // Flags is read as a 32-bit integer, so the column must hold an int value; a null
            // Flags column leaves the property untouched.
            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                reportExportTemplateType.Flags = reader.GetInt32(iFlags);
            }
            return reportExportTemplateType;
        }
    }
}
