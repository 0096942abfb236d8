/*
 * Turns the current row of a document search result into a new Document. It reads an RCount column
 * first, then the same twelve document columns as the other readers. Each column is found by name,
 * and a DBNull value leaves the matching property unset. The caller moves the reader forward.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System.Data;

    internal class GetDocumentSearchFactory : IDomainObjectFactory<Document> {
        public Document Construct(IDataReader reader)
        {
            Document document = new Document();
            // RCount is copied into the entity through GetInt32. This reader needs that column in
            // addition to the twelve document columns, and GetOrdinal throws if it is absent.
            int ordRCount = reader.GetOrdinal("RCount");
            if (!(reader.IsDBNull(ordRCount))) {
                document.RCount = reader.GetInt32(ordRCount);
            }
            int ordBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!(reader.IsDBNull(ordBelongsTo))) {
                document.BelongsTo = reader.GetString(ordBelongsTo);
            }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(ordCreatedBy))) {
                document.CreatedBy = reader.GetString(ordCreatedBy);
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(ordCreatedOn))) {
                document.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }
            int ordDocumentID = reader.GetOrdinal("DocumentID");
            if (!(reader.IsDBNull(ordDocumentID))) {
                document.DocumentID = reader.GetInt32(ordDocumentID);
            }
            int ordDocumentTypeID = reader.GetOrdinal("DocumentTypeID");
            if (!(reader.IsDBNull(ordDocumentTypeID))) {
                document.DocumentTypeID = reader.GetInt32(ordDocumentTypeID);
            }
            int ordFileName = reader.GetOrdinal("FileName");
            if (!(reader.IsDBNull(ordFileName))) {
                document.FileName = reader.GetString(ordFileName);
            }
            int ordFilePath = reader.GetOrdinal("FilePath");
            if (!(reader.IsDBNull(ordFilePath))) {
                document.FilePath = reader.GetString(ordFilePath);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if (!(reader.IsDBNull(ordFlags))) {
                document.Flags = reader.GetInt32(ordFlags);
            }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!(reader.IsDBNull(ordLastUpdatedBy))) {
                document.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(ordLastUpdatedOn))) {
                document.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }
            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!(reader.IsDBNull(ordLocationID))) {
                document.LocationID = reader.GetInt32(ordLocationID);
            }
            int ordTemplateFile = reader.GetOrdinal("TemplateFile");
            if (!(reader.IsDBNull(ordTemplateFile))) {
                // TemplateFile is cast from GetValue to byte[], so the column must return binary
                // data.
                document.TemplateFile = ((byte[])(reader.GetValue(ordTemplateFile)));
            }
            return document;
        }
    }
}
