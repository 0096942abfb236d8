/*
 * Builds one ReportExportTemplate from the current reader row for the lookup by id, using the same
 * thirteen columns and NULL handling as the other template row factories. For each column it
 * resolves the ordinal by name and tests IsDBNull, and only then calls the getter for the
 * property's type. NULL columns therefore leave properties at the new object's starting values.
 * The reader must already be on a row, since Construct does not call Read itself.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Text;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class GetReportExportTemplateByIDFactory : IDomainObjectFactory<ReportExportTemplate>
    {
        #region IDomainObjectFactory Members

        public ReportExportTemplate Construct(IDataReader reader)
        {
            // Construct domain object
            var reportExportTemplate = new ReportExportTemplate();

            // Column names must match the result set as GetOrdinal resolves them; a missing column
            // throws instead of being skipped.
            int ordReportExportTemplateID = reader.GetOrdinal("ReportExportTemplateID");
            // Reading a NULL int column with GetInt32 would throw, which is why every read is
            // guarded like this one.
            if (!reader.IsDBNull(ordReportExportTemplateID))
                reportExportTemplate.ReportExportTemplateID = reader.GetInt32(ordReportExportTemplateID);

            int ordReportExportTemplateName = reader.GetOrdinal("ReportExportTemplateName");
            if (!reader.IsDBNull(ordReportExportTemplateName))
                reportExportTemplate.ReportExportTemplateName = reader.GetString(ordReportExportTemplateName);

            int ordReportExportTemplateDescription = reader.GetOrdinal("ReportExportTemplateDescription");
            if (!reader.IsDBNull(ordReportExportTemplateDescription))
                reportExportTemplate.ReportExportTemplateDescription = reader.GetString(ordReportExportTemplateDescription);
                        
            int ordReportExportTemplateTypeID = reader.GetOrdinal("ReportExportTemplateTypeID");
            if (!reader.IsDBNull(ordReportExportTemplateTypeID))
                reportExportTemplate.ReportExportTemplateTypeID = reader.GetInt32(ordReportExportTemplateTypeID);            

            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordLocationID))
                reportExportTemplate.LocationID = reader.GetInt32(ordLocationID);

            int ordFileType = reader.GetOrdinal("FileType");
            if (!reader.IsDBNull(ordFileType))
                reportExportTemplate.FileType = reader.GetString(ordFileType);

            int ordSchemaXML = reader.GetOrdinal("SchemaXML");
            if (!reader.IsDBNull(ordSchemaXML))
                reportExportTemplate.SchemaXML = reader.GetString(ordSchemaXML);

            int ordTemplateFile = reader.GetOrdinal("TemplateFile");
            // GetValue is cast to byte[], which only succeeds for binary column types.
            if (!reader.IsDBNull(ordTemplateFile))
                reportExportTemplate.TemplateFile = reader.GetValue(ordTemplateFile) == null ? null : (byte[])reader.GetValue(ordTemplateFile);  

            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            // GetDateTime returns the stored value as the provider reports it; this method applies
            // no time zone adjustment.
            if (!reader.IsDBNull(ordLastUpdatedOn))
                reportExportTemplate.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);

            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
                reportExportTemplate.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);

            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
                reportExportTemplate.CreatedOn = reader.GetDateTime(ordCreatedOn);

            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
                reportExportTemplate.CreatedBy = reader.GetString(ordCreatedBy);

            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
                reportExportTemplate.Flags = reader.GetInt32(ordFlags);            

            // The returned object is new on every call, so callers may keep or change it without
            // affecting later rows.
            return reportExportTemplate;
        }

        #endregion
    }
}
