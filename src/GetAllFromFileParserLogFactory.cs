/*
 * Turns the row an open data reader is positioned on into a new FileParserLog, reading twelve
 * columns by name. A DBNull column leaves the matching property at its default. The reader is
 * never advanced here, so the caller drives Read and calls this once per row. Column names match
 * the entity's property names one for one, and the code is identical to
 * GetFileParserLogByFileParserLogIDFactory.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Creates an instance of FileParserLog, populates it with values from a supplied DataReader, and returns it.
    /// </summary>
    internal class GetAllFromFileParserLogFactory
                  : IDomainObjectFactory<FileParserLog>
    {
        #region IDomainObjectFactory<FileParserLog> Members

        /// <summary>
        /// Constructs the specified reader.
        /// </summary>
        /// <param name="reader">An open IDataReader which points at a record to map to a FileParserLog instance.</param>
        /// <returns></returns>
        public FileParserLog Construct(IDataReader reader)
        {
            // A new entity per call means rows never share an instance.
            FileParserLog fileParserLog = new FileParserLog();

            int ordinal = 0;

            // GetOrdinal finds columns by name, so result-set column order is irrelevant. A
            // renamed or missing column throws at this call.
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                // GetString needs a character column. A column of another type makes the reader
                // throw.
                fileParserLog.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // The enclosing check already excludes DBNull, so the conditional always takes the
                // GetDateTime branch.
                fileParserLog.CreatedOn = (reader.IsDBNull(ordinal)) ? null : reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("ErrorDescription");
            if (!reader.IsDBNull(ordinal))
            {
                fileParserLog.ErrorDescription = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("FileParserID");
            if (!reader.IsDBNull(ordinal))
            {
                // FileParserID, FileParserLogID and LocationID are read with GetInt32 and assigned
                // without a nullable conversion. If the column is NULL, the assignment is skipped
                // and the property keeps its default.
                fileParserLog.FileParserID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("FileParserLogID");
            if (!reader.IsDBNull(ordinal))
            {
                // FileParserLogID is filled from the row. An entity built here can go straight to
                // FileParserLogUpdateFactory, which sends this key back as input.
                fileParserLog.FileParserLogID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("FileParserType");
            if (!reader.IsDBNull(ordinal))
            {
                fileParserLog.FileParserType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                fileParserLog.Flags = (reader.IsDBNull(ordinal)) ? null : reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                fileParserLog.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                fileParserLog.LastUpdatedOn = (reader.IsDBNull(ordinal)) ? null : reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                fileParserLog.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ParsedFile");
            if (!reader.IsDBNull(ordinal))
            {
                fileParserLog.ParsedFile = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
            {
                // StatusID is a nullable int. For a NULL column it stays null rather than becoming
                // 0.
                fileParserLog.StatusID = (reader.IsDBNull(ordinal)) ? null : reader.GetInt32(ordinal);
            }

            return fileParserLog;
        }

        #endregion
    }
}
