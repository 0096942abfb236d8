using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a domain object factory for the Document entity.
    /// </summary>
    internal class GetAllFromDocumentFactory : IDomainObjectFactory<Document>
    {
        /// <summary>
        /// Every column read before the FieldCount check must be in the result set, or GetOrdinal
        /// throws IndexOutOfRangeException.
        /// </summary>
        public Document Construct(IDataReader reader)
        {
            // A property whose column holds NULL keeps the default value the Document constructor
            // gives it.
            Document domainObject = new Document();

            // Get ordinal for field, before determining whether the value is null.
            int ordinal = reader.GetOrdinal("DocumentID");
            // Values are read only after the null check, because the typed getters throw on a
            // DBNull value.
            if (!reader.IsDBNull(ordinal))
            {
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

            // TemplateFile is read only when the result set has more than 13 columns, so the
            // procedure may leave out the binary column; it is found by name, not by position.
            if (reader.FieldCount > 13)
            {
                // Get ordinal for field, before determining whether the value is null.
                ordinal = reader.GetOrdinal("TemplateFile");

                if (!reader.IsDBNull(ordinal))
                {
                    // The binary value is read through GetValue and cast to byte[], so the whole
                    // value is loaded into memory.
                    domainObject.TemplateFile = (byte[])reader.GetValue(ordinal);
                }
            }

            return domainObject;
        }
    }
}
