using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a domain object factory for the Document entity.
    /// </summary>
    internal class GetDocumentSearchFactory : IDomainObjectFactory<Document>
    {
        /// <summary>
        /// Search rows carry RCount and TemplateFile, so a document found by a search and saved back
        /// keeps its template.
        /// </summary>
        public Document Construct(IDataReader reader)
        {
            Document domainObject = new Document();

            // Get ordinal for field, before determining whether the value is null.
            int ordinal = reader.GetOrdinal("RCount");
            // RCount is only set when the column is not NULL; otherwise it keeps the default from
            // the Document constructor.
            if (!reader.IsDBNull(ordinal))
            {
                // RCount must be an int column for GetInt32 to succeed.
                domainObject.RCount =  reader.GetInt32(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("DocumentID");
            if (!reader.IsDBNull(ordinal))
            {
                // DocumentID is read as an int column, matching the Int32 key.
                domainObject.DocumentID = reader.GetInt32(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.BelongsTo = reader.GetString(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedBy = reader.GetString(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedOn = reader.GetDateTime(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("DocumentTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.DocumentTypeID = reader.GetInt32(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("FileName");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.FileName = reader.GetString(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("FilePath");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.FilePath = reader.GetString(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Flags = reader.GetInt32(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LocationID = reader.GetInt32(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("TemplateFile");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.TemplateFile = (byte[])reader.GetValue(ordinal);
            }

            return domainObject;
        }
    }
}
