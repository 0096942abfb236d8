/*
 * Turns the current row of a data reader into a ReportingTemplate by finding each expected column
 * by name and copying it into the matching property. Construct reads only the row the reader is
 * positioned on. Advancing the reader and collecting the results are left to whatever caller
 * receives this factory through IDomainObjectFactory. A column holding NULL is skipped, so that
 * property keeps the value a newly constructed ReportingTemplate has.
 */
using System;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so one instance can map any number of rows without carrying anything
    /// between them.
    /// </summary>
    internal class GetAllFromReportingTemplateFactory : IDomainObjectFactory<ReportingTemplate>
    {
        public ReportingTemplate Construct(IDataReader reader)
        {
            // A new object is created on each call, so rows mapped one after another never share
            // an instance.
            ReportingTemplate instance = new ReportingTemplate();

            // Columns are found by name, so their order in the result set does not matter. A
            // column missing from the result set makes GetOrdinal throw.
            int ordinal = reader.GetOrdinal("ReportingTemplateID");
            // Every column follows this pattern. The typed getter is called only for non-NULL
            // values, because calling it on a NULL column throws.
            if (!reader.IsDBNull(ordinal))
            {
                instance.ReportingTemplateID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportTemplateName");
            if (!reader.IsDBNull(ordinal))
            {
                instance.ReportTemplateName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportTemplateDescription");
            if (!reader.IsDBNull(ordinal))
            {
                instance.ReportTemplateDescription = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                // DivisionID is read as a 16-bit integer, unlike the 32-bit ID columns around it,
                // so the column's stored type must match for GetInt16 to succeed.
                instance.DivisionID = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.ClientID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.ProductID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.GradeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LayoutID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.LayoutID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LanguageID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.LanguageID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                // The typed getters do not convert between types, so Active must come back as a
                // boolean column, not as a number or text.
                instance.Active = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("DefaultTitle");
            if (!reader.IsDBNull(ordinal))
            {
                instance.DefaultTitle = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("TermConditionID");
            if (!reader.IsDBNull(ordinal))
            {
                // TermConditionID is the only column in this mapping read as a 64-bit integer.
                instance.TermConditionID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("AccreditationID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.AccreditationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("EmailTemplateID");
            if (!reader.IsDBNull(ordinal))
            {
                instance.EmailTemplateID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                instance.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // Both audit timestamps are read as DateTime. When a timestamp is NULL, its
                // property stays at its default.
                instance.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                instance.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                instance.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                instance.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("SignatureLabel");
            if (!reader.IsDBNull(ordinal))
            {
                instance.SignatureLabel = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("JSONData");
            if (!reader.IsDBNull(ordinal))
            {
                // The JSON text is copied as a plain string. Nothing here parses or checks it.
                instance.JSONData = reader.GetString(ordinal);
            }

            // The object is returned even when every column was NULL, and in that case all its
            // properties hold their defaults.
            return instance;
        }
    }
}
