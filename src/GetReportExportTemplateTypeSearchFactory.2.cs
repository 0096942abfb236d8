/*
 * Builds a ReportExportTemplateType from the reader's current row, reading nine columns by name.
 * For each column it looks up the ordinal, skips the column when it is NULL, and otherwise reads
 * it with the getter for the property's type. NULL columns therefore leave properties at the new
 * object's starting values. The caller must position the reader on a row before calling Construct.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Text;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class GetReportExportTemplateTypeSearchFactory : IDomainObjectFactory<ReportExportTemplateType>
    {
        #region IDomainObjectFactory Members

        public ReportExportTemplateType Construct(IDataReader reader)
        {
            var reportExportTemplateType = new ReportExportTemplateType();

            // A column missing from the search result makes GetOrdinal throw, so the query must
            // return every column read below.
            int ordReportExportTemplateTypeID = reader.GetOrdinal("ReportExportTemplateTypeID");
            // The NULL test comes before each read because GetInt32 and the other typed getters
            // throw on NULL.
            if (!reader.IsDBNull(ordReportExportTemplateTypeID))
                reportExportTemplateType.ReportExportTemplateTypeID = reader.GetInt32(ordReportExportTemplateTypeID);

            int ordReportExportTemplateTypeName = reader.GetOrdinal("ReportExportTemplateTypeName");
            if (!reader.IsDBNull(ordReportExportTemplateTypeName))
                reportExportTemplateType.ReportExportTemplateTypeName = reader.GetString(ordReportExportTemplateTypeName);

            int ordReportExportTemplateTypeDescription = reader.GetOrdinal("ReportExportTemplateTypeDescription");
            if (!reader.IsDBNull(ordReportExportTemplateTypeDescription))
                reportExportTemplateType.ReportExportTemplateTypeDescription = reader.GetString(ordReportExportTemplateTypeDescription);

            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordLocationID))
                reportExportTemplateType.LocationID = reader.GetInt32(ordLocationID);

            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            // GetDateTime needs a date-time column; a text column holding a date would make it
            // throw.
            if (!reader.IsDBNull(ordLastUpdatedOn))
                reportExportTemplateType.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);

            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
                reportExportTemplateType.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);

            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
                reportExportTemplateType.CreatedOn = reader.GetDateTime(ordCreatedOn);

            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
                reportExportTemplateType.CreatedBy = reader.GetString(ordCreatedBy);

            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
                reportExportTemplateType.Flags = reader.GetInt32(ordFlags);


            // A new object is built per call, so nothing is shared between rows.
            return reportExportTemplateType;
        }

        #endregion
    }
}
