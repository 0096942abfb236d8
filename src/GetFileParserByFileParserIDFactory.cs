/*
 * Maps one row of the GetFileParserByFileParserID result onto a new FileParser.
 * FileParserRepository.GetFileParserByFileParserID pairs it with
 * GetFileParserByFileParserIDSelectionFactory, which adds the single fileParserID input, and
 * passes both to FindOne. The column names and typed getters here are the same as in the get-all
 * and search factories, so a change to the row shape must be mirrored in each. NULL columns are
 * skipped, leaving the entity's initial value.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the ado.net domain object factory for the GetFileParserByFileParserID stored procedure.
    /// </summary>
    internal sealed class GetFileParserByFileParserIDFactory : IDomainObjectFactory<FileParser>
    {

        #region Public Methods

        /// <summary>
        /// Construct a BusinessEntities.FileParser business entity from the input data reader.
        /// </summary>
        /// <param name="reader">An IDataReader to use as the input to the construction algorithm.</param>
        /// <returns>A BusinessEntities.FileParser created using the data reader input.</returns>
        public FileParser Construct(IDataReader reader)
        {
            // The entity is created before any read, so every later step only fills properties.
            FileParser fileParser = new FileParser();

            // Lookups are by column name; a result without this name makes GetOrdinal throw.
            int ordActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordActive))
            {
                if (!reader.IsDBNull(ordActive))
                {
                    fileParser.Active = reader.GetBoolean(ordActive);
                }
            }

            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                fileParser.CreatedBy = reader.GetString(ordCreatedBy);
            }

            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                if (!reader.IsDBNull(ordCreatedOn))
                {
                    // CreatedOn and LastUpdatedOn are read with GetDateTime, so their columns must
                    // come back as a date-time type.
                    fileParser.CreatedOn = reader.GetDateTime(ordCreatedOn);
                }
            }

            int ordDestinationPath = reader.GetOrdinal("DestinationPath");
            if (!reader.IsDBNull(ordDestinationPath))
            {
                fileParser.DestinationPath = reader.GetString(ordDestinationPath);
            }

            // The key column is read with GetInt32; if it is NULL in this row, FileParserID keeps
            // its initial value.
            int ordFileParserID = reader.GetOrdinal("FileParserID");
            if (!reader.IsDBNull(ordFileParserID))
            {
                fileParser.FileParserID = reader.GetInt32(ordFileParserID);
            }

            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                if (!reader.IsDBNull(ordFlags))
                {
                    // Flags is copied as one int; its bits are not split into separate properties
                    // here.
                    fileParser.Flags = reader.GetInt32(ordFlags);
                }
            }

            int ordInstrumentImportTemplateID = reader.GetOrdinal("InstrumentImportTemplateID");
            if (!reader.IsDBNull(ordInstrumentImportTemplateID))
            {
                fileParser.InstrumentImportTemplateID = reader.GetInt32(ordInstrumentImportTemplateID);
            }

            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                fileParser.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }

            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                if (!reader.IsDBNull(ordLastUpdatedOn))
                {
                    fileParser.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
                }
            }

            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordLocationID))
            {
                fileParser.LocationID = reader.GetInt32(ordLocationID);
            }

            int ordSourceFileType = reader.GetOrdinal("SourceFileType");
            if (!reader.IsDBNull(ordSourceFileType))
            {
                fileParser.SourceFileType = reader.GetString(ordSourceFileType);
            }

            int ordSourcePath = reader.GetOrdinal("SourcePath");
            if (!reader.IsDBNull(ordSourcePath))
            {
                fileParser.SourcePath = reader.GetString(ordSourcePath);
            }

            int ordArchivePath = reader.GetOrdinal("ArchivePath");
            if (!reader.IsDBNull(ordArchivePath))
            {
                fileParser.ArchivePath = reader.GetString(ordArchivePath);
            }
            
            // Text columns such as this one are read with GetString, so an empty string arrives as
            // an empty string and only NULL is skipped.
            int ordEmailAlertAddress = reader.GetOrdinal("EmailAlertAddress");
            if (!reader.IsDBNull(ordEmailAlertAddress))
            {
                fileParser.EmailAlertAddress = reader.GetString(ordEmailAlertAddress);
            }

            // Only the columns that were non-NULL in this row have been copied into the returned
            // entity.
            return fileParser;
        }
        #endregion Methods
    }
}
