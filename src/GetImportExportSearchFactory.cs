/*
 * Turns the reader's current row into an ImportExport by reading eleven named columns one by one.
 * For each column it looks up the ordinal by name, skips a NULL, and copies the value into the
 * matching property with a typed getter. Construct does not advance the reader, so the caller
 * moves it to each row and calls Construct once per row.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Builds one Import Export from a row of GetImportExportSearch or GetImportExportByName.
    /// </summary>
    internal sealed class GetImportExportSearchFactory : IDomainObjectFactory<ImportExport>
    {
        /// <summary>
        /// Constructs an Import Export from the current row; a NULL column leaves the property at its default.
        /// </summary>
        /// <param name="reader">The reader positioned on the row.</param>
        /// <returns>The Import Export.</returns>
        public ImportExport Construct(IDataReader reader)
        {
            // A new instance per call, so objects built from different rows share nothing.
            ImportExport importExport = new ImportExport();

            // GetOrdinal throws when the column is missing, so the result set must carry all
            // eleven columns even when their values are NULL.
            int ordinal = reader.GetOrdinal("ImportExportID");
            if (!reader.IsDBNull(ordinal))
            {
                importExport.ImportExportID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("FileName");
            if (!reader.IsDBNull(ordinal))
            {
                importExport.FileName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("FilePath");
            if (!reader.IsDBNull(ordinal))
            {
                importExport.FilePath = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(ordinal))
            {
                importExport.Name = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Header");
            if (!reader.IsDBNull(ordinal))
            {
                // Header is read with GetBoolean, so the column must come back as a boolean;
                // another type throws InvalidCastException.
                importExport.Header = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("DataTemplate");
            if (!reader.IsDBNull(ordinal))
            {
                importExport.DataTemplate = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                importExport.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                importExport.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                importExport.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                importExport.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                importExport.LocationID = reader.GetInt32(ordinal);
            }

            // A property whose column was NULL keeps whatever value the ImportExport constructor
            // gave it.
            return importExport;
        }
    }
}
