/*
 * Builds one EmailTemplate from the reader's current row for the lookup by ID. The repository's
 * GetEmailTemplateByEmailTemplateID passes it to FindOne along with the selection factory that
 * runs the GetEmailTemplateByEmailTemplateID procedure with the requested ID. The columns read
 * here match GetAllFromEmailTemplateFactory one for one. A change to the columns in one of these
 * factories leaves the other read paths as they were unless it is made there too.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;

    /// <summary>
    /// This class constructs EmailTemplate objects from the current row in a IDataReader.
    /// </summary>
    internal sealed class GetEmailTemplateByEmailTemplateIDFactory : BraveNor.LIMS.DAL.DataAccess.IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate>
    {
        /// <summary>
        /// This method instantiates an EmailTemplate by assigning the column names of the reader.
        /// </summary>
        /// <param name="reader">An IDataReader.</param>
        /// <returns>A EmailTemplate object.</returns>
        public BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate Construct(IDataReader reader)
        {
            // Each call starts from a new entity, and any DBNull column leaves its property as the
            // new object holds it.
            BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate emailTemplate = new BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate();
            // Columns are looked up by name on the row the reader already points at. A column that
            // is absent from the procedure's result makes GetOrdinal throw rather than leaving the
            // property empty.
            int ordinal = reader.GetOrdinal("EmailTemplateID");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.EmailTemplateID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("TemplateName");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.TemplateName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("TemplateDescription");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.TemplateDescription = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DivisionID");
            if (false == reader.IsDBNull(ordinal))
            {
                // DivisionID is read as a 16-bit integer, the same width the update factory sends
                // it with. A column of another SQL type fails here, since the typed getters do not
                // convert.
                emailTemplate.DivisionID = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientID");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.ClientID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ProductID");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.ProductID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("GradeID");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.GradeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LayoutID");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.LayoutID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("Subject");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.Subject = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Body");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.Body = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Active");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.Active = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (false == reader.IsDBNull(ordinal))
            {
                // The date columns need a date/time type in the result for GetDateTime to succeed.
                emailTemplate.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (false == reader.IsDBNull(ordinal))
            {
                emailTemplate.LastUpdatedBy = reader.GetString(ordinal);
            }

            // RCount is not read on this path, so the returned entity holds no RCount value.
            return emailTemplate;
        }
    }
}
