/*
 * Turns the current row of the GetAllFromFileParser result into a new FileParser.
 * FileParserRepository.GetAllFromFileParser passes an instance to Find together with
 * GetAllFromFileParserSelectionFactory, which builds the parameterless command. Each column is
 * located by name with GetOrdinal and read only when it is not NULL, so a NULL column leaves the
 * matching property as the FileParser constructor set it. Construct never advances the reader; it
 * reads whichever row the reader is positioned on.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the ado.net domain object factory for the GetAllFromFileParser stored procedure.
    /// </summary>
    internal class GetAllFromFileParserFactory : IDomainObjectFactory<FileParser>
    {
        #region Public Methods

        /// <summary>
        /// Construct a BusinessEntities.FileParser business entity from the input data reader.
        /// </summary>
        /// <param name="reader">An IDataReader to use as the input to the construction algorithm.</param>
        /// <returns>A BusinessEntities.FileParser created using the data reader input.</returns>
        public FileParser Construct(IDataReader reader)
        {
            // A fresh entity is made per call, so rows never share an instance.
            FileParser fileParser = new FileParser();

            // GetOrdinal throws IndexOutOfRangeException when the result has no column of this
            // name, so renaming a column in the procedure breaks this line; lookup by name means
            // column order does not matter.
            int ordActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordActive))
            {
                if (!reader.IsDBNull(ordActive))
                {
                    // GetBoolean needs a bit column; another SQL type makes the typed read throw
                    // InvalidCastException rather than convert.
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
                    fileParser.CreatedOn = reader.GetDateTime(ordCreatedOn);
                }
            }

            int ordDestinationPath = reader.GetOrdinal("DestinationPath");
            if (!reader.IsDBNull(ordDestinationPath))
            {
                fileParser.DestinationPath = reader.GetString(ordDestinationPath);
            }

            // The key is read like the other columns; a NULL here leaves FileParserID unset rather
            // than throwing.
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
                    fileParser.Flags = reader.GetInt32(ordFlags);
                }
            }

            // InstrumentImportTemplateID and LocationID below are read with GetInt32, so their
            // columns must be int; a bigint column would throw instead of being narrowed.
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

            int ordEmailAlertAddress = reader.GetOrdinal("EmailAlertAddress");
            if (!reader.IsDBNull(ordEmailAlertAddress))
            {
                fileParser.EmailAlertAddress = reader.GetString(ordEmailAlertAddress);
            }
            
            // The returned entity holds every column of this row that was non-NULL;
            // EmailAlertAddress is the last column read.
            return fileParser;
        }
        #endregion Methods
    }
}
