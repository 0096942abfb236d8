/*
 * Maps one row of the GetFileParserLogSearch result onto a new FileParserLog.
 * GetFileParserLogSearchSelectionFactory builds the matching command from a
 * GetFileParserLogSearchIdentity, whose locationID, flags, flagsOperator, statusID and paging
 * values are sent as the procedure's inputs. Each column is found by name and copied only when it
 * is not NULL, so a NULL leaves the property at its initial value. A result missing any of the
 * twelve names read here makes GetOrdinal throw.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the ado.net domain object factory for the GetFileParserLogSearch stored procedure.
    /// </summary>
    internal class GetFileParserLogSearchFactory : IDomainObjectFactory<FileParserLog>
    {
        #region Public Methods

        /// <summary>
        /// Construct a BusinessEntities.FileParserLog business entity from the input data reader.
        /// </summary>
        /// <param name="reader">An IDataReader to use as the input to the construction algorithm.</param>
        /// <returns>A BusinessEntities.FileParserLog created using the data reader input.</returns>
        public FileParserLog Construct(IDataReader reader)
        {
            // One new log entity is created per call.
            FileParserLog fileParserLog = new FileParserLog();

            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                fileParserLog.CreatedBy = reader.GetString(ordCreatedBy);
            }

            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                if (!reader.IsDBNull(ordCreatedOn))
                {
                    fileParserLog.CreatedOn = reader.GetDateTime(ordCreatedOn);
                }
            }

            // ErrorDescription is a plain text column read with GetString, as is ParsedFile
            // further down.
            int ordErrorDescription = reader.GetOrdinal("ErrorDescription");
            if (!reader.IsDBNull(ordErrorDescription))
            {
                fileParserLog.ErrorDescription = reader.GetString(ordErrorDescription);
            }

            // FileParserID and FileParserLogID are separate int columns; both are copied, so the
            // log entity carries its own key and the FileParser key.
            int ordFileParserID = reader.GetOrdinal("FileParserID");
            if (!reader.IsDBNull(ordFileParserID))
            {
                fileParserLog.FileParserID = reader.GetInt32(ordFileParserID);
            }

            int ordFileParserLogID = reader.GetOrdinal("FileParserLogID");
            if (!reader.IsDBNull(ordFileParserLogID))
            {
                fileParserLog.FileParserLogID = reader.GetInt32(ordFileParserLogID);
            }

            // FileParserType is read as text, unlike the int IDs around it.
            int ordFileParserType = reader.GetOrdinal("FileParserType");
            if (!reader.IsDBNull(ordFileParserType))
            {
                fileParserLog.FileParserType = reader.GetString(ordFileParserType);
            }

            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                if (!reader.IsDBNull(ordFlags))
                {
                    // Flags is copied as a single int with all its bits.
                    fileParserLog.Flags = reader.GetInt32(ordFlags);
                }
            }

            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                fileParserLog.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }

            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                if (!reader.IsDBNull(ordLastUpdatedOn))
                {
                    fileParserLog.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
                }
            }

            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordLocationID))
            {
                fileParserLog.LocationID = reader.GetInt32(ordLocationID);
            }

            int ordParsedFile = reader.GetOrdinal("ParsedFile");
            if (!reader.IsDBNull(ordParsedFile))
            {
                fileParserLog.ParsedFile = reader.GetString(ordParsedFile);
            }

            // StatusID is read with GetInt32, the same type that the search identity's statusID is
            // sent as.
            int ordStatusID = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordStatusID))
            {
                if (!reader.IsDBNull(ordStatusID))
                {
                    fileParserLog.StatusID = reader.GetInt32(ordStatusID);
                }
            }

            // StatusID is the last column read; any other columns in the result are ignored.
            return fileParserLog;
        }
        #endregion Methods
    }
}
