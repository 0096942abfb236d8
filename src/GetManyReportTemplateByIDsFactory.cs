/*
 * Builds one ReportTemplate from the reader's current row by copying thirteen columns by name. Any
 * column that holds a database null is skipped, so its property keeps its default. The reader is
 * read only at its current position; the caller moves it between rows.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetManyReportTemplateByIDsFactory : IDomainObjectFactory<ReportTemplate>	
	{		
		public ReportTemplate Construct(IDataReader reader)
        {        
            var reportTemplate = new ReportTemplate();
            // The order of reads here does not have to match the column order of the result set,
            // because each column is found by name with GetOrdinal.
            var ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.Active = reader.GetBoolean(ordinal);
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.LocationID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.CreatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.CreatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.LastUpdatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.LastUpdatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("ReportFormat");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.ReportFormat = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.Flags = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.Description = reader.GetString(ordinal);
            // ReportTemplateID is read with GetInt32, so this key column is a 32-bit integer. The
            // ResultAdditionalUnit factories read their keys with GetInt64.
            ordinal = reader.GetOrdinal("ReportTemplateID");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.ReportTemplateID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("MaxTubeNumber");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.MaxTubeNumber = reader.GetInt32(ordinal);
            // SqlQuery and HtmlTemplate are copied as plain strings; this factory neither runs nor
            // parses them.
            ordinal = reader.GetOrdinal("SqlQuery");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.SqlQuery = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("HtmlTemplate");
            if (!reader.IsDBNull(ordinal))
                reportTemplate.HtmlTemplate = reader.GetString(ordinal);
            // Columns other than these thirteen are ignored, even if the procedure returns them.
            return reportTemplate;
        }
	}
}
