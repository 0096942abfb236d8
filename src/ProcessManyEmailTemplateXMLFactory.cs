/*
 * Builds one EmailTemplate from the current row of a data reader returned by a stored procedure.
 * Each column is looked up by name, copied when it holds a value, and skipped when it holds
 * DBNull, which leaves that property at its constructed default.
 */
using System;
using System.Data;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides functionality to create 
    /// instances of <see cref="EmailTemplate">EmailTemplates</see> 
    /// from datareaders returned by an SP
    /// </summary>
    class ProcessManyEmailTemplateXMLFactory : IDomainObjectFactory<EmailTemplate>
    {
        /// <summary>
        /// Every listed column must exist in the result set even when its value is null, since
        /// GetOrdinal throws IndexOutOfRangeException for a missing name. Each column is located
        /// twice, once for the null test and once for the read.
        /// </summary>
        public EmailTemplate Construct(IDataReader reader)
        {
            EmailTemplate emailTemplate = new EmailTemplate();

            if(!reader.IsDBNull(reader.GetOrdinal("EmailTemplateID")))
                emailTemplate.EmailTemplateID = reader.GetInt32(reader.GetOrdinal("EmailTemplateID"));
            if(!reader.IsDBNull(reader.GetOrdinal("TemplateName")))
                emailTemplate.TemplateName = reader.GetString(reader.GetOrdinal("TemplateName"));
            if(!reader.IsDBNull(reader.GetOrdinal("TemplateDescription")))
                emailTemplate.TemplateDescription = reader.GetString(reader.GetOrdinal("TemplateDescription"));
            // DivisionID is read with GetInt16, the only 16-bit read here, so the column must come
            // back as a 16-bit integer. The other ID columns use GetInt32.
            if(!reader.IsDBNull(reader.GetOrdinal("DivisionID")))
                emailTemplate.DivisionID = reader.GetInt16(reader.GetOrdinal("DivisionID"));
            if(!reader.IsDBNull(reader.GetOrdinal("LocationID")))
                emailTemplate.LocationID = reader.GetInt32(reader.GetOrdinal("LocationID"));
            if(!reader.IsDBNull(reader.GetOrdinal("ClientID")))
                emailTemplate.ClientID = reader.GetInt32(reader.GetOrdinal("ClientID"));
            if(!reader.IsDBNull(reader.GetOrdinal("ProductID")))
                emailTemplate.ProductID = reader.GetInt32(reader.GetOrdinal("ProductID"));
            if(!reader.IsDBNull(reader.GetOrdinal("GradeID")))
                emailTemplate.GradeID = reader.GetInt32(reader.GetOrdinal("GradeID"));
            if(!reader.IsDBNull(reader.GetOrdinal("LayoutID")))
                emailTemplate.LayoutID = reader.GetInt32(reader.GetOrdinal("LayoutID"));
            if(!reader.IsDBNull(reader.GetOrdinal("Subject")))
                emailTemplate.Subject = reader.GetString(reader.GetOrdinal("Subject"));
            // Subject and Body are copied as plain strings, with no trimming or checks.
            if(!reader.IsDBNull(reader.GetOrdinal("Body")))
                emailTemplate.Body = reader.GetString(reader.GetOrdinal("Body"));
            if(!reader.IsDBNull(reader.GetOrdinal("Active")))
                emailTemplate.Active = reader.GetBoolean(reader.GetOrdinal("Active"));
            if(!reader.IsDBNull(reader.GetOrdinal("Flags")))
                emailTemplate.Flags = reader.GetInt32(reader.GetOrdinal("Flags"));
            if(!reader.IsDBNull(reader.GetOrdinal("CreatedOn")))
                emailTemplate.CreatedOn = reader.GetDateTime(reader.GetOrdinal("CreatedOn"));
            if(!reader.IsDBNull(reader.GetOrdinal("CreatedBy")))
                emailTemplate.CreatedBy = reader.GetString(reader.GetOrdinal("CreatedBy"));
            if(!reader.IsDBNull(reader.GetOrdinal("LastUpdatedOn")))
                emailTemplate.LastUpdatedOn = reader.GetDateTime(reader.GetOrdinal("LastUpdatedOn"));
            if(!reader.IsDBNull(reader.GetOrdinal("LastUpdatedBy")))
                emailTemplate.LastUpdatedBy = reader.GetString(reader.GetOrdinal("LastUpdatedBy"));
            // ActionRequired is read as text with GetString, and it is the last column consulted.
            if(!reader.IsDBNull(reader.GetOrdinal("ActionRequired")))
                emailTemplate.ActionRequired = reader.GetString(reader.GetOrdinal("ActionRequired"));

            // The reader is neither advanced nor closed here; the caller holds it and decides when
            // to move to the next row.
            return emailTemplate;
        }
    }
}
