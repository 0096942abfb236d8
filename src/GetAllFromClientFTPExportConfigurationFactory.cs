/*
 * Turns the current row of a data reader into a ClientFTPExportConfiguration for the repository's
 * list-all query. Construct reads one row and never advances the reader, so the caller must call
 * Read before each call. Each column is looked up by name, and a database null leaves the matching
 * property at whatever the new entity starts with.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromClientFTPExportConfigurationFactory : IDomainObjectFactory<ClientFTPExportConfiguration>
    {
        #region IDomainObjectFactory<ClientFTPExportConfiguration> Member

        /// <summary>
        /// Every listed column must be in the result set: GetOrdinal throws
        /// IndexOutOfRangeException for a missing name, so dropping a column from the procedure
        /// breaks this method even when its value would be null.
        /// </summary>
        public ClientFTPExportConfiguration Construct(IDataReader reader)
        {
            ClientFTPExportConfiguration _returnClientFTPExportConfiguration = new ClientFTPExportConfiguration();

            // The typed getters do no conversion, so each column's database type must match: bit
            // for GetBoolean, int for GetInt32, a date type for GetDateTime and a text type for
            // GetString.
            int _active = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(_active))
            {
                _returnClientFTPExportConfiguration.Active = reader.GetBoolean(_active);
            }
            // A null key is skipped like any other column, leaving the new entity's default ID.
            int _clientFTPExportConfigurationID = reader.GetOrdinal("ClientFTPExportConfigurationID");
            if (!reader.IsDBNull(_clientFTPExportConfigurationID))
            {
                _returnClientFTPExportConfiguration.ClientFTPExportConfigurationID = reader.GetInt32(_clientFTPExportConfigurationID);
            }
            int _clientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(_clientID))
            {
                _returnClientFTPExportConfiguration.ClientID = reader.GetInt32(_clientID);
            }
            int _createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(_createdBy))
            {
                _returnClientFTPExportConfiguration.CreatedBy = reader.GetString(_createdBy);
            }
            int _createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(_createdOn))
            {
                _returnClientFTPExportConfiguration.CreatedOn = reader.GetDateTime(_createdOn);
            }
            int _destination = reader.GetOrdinal("Destination");
            if (!reader.IsDBNull(_destination))
            {
                _returnClientFTPExportConfiguration.Destination = reader.GetString(_destination);
            }
            int _digitalCertificate = reader.GetOrdinal("DigitalCertificate");
            if (!reader.IsDBNull(_digitalCertificate))
            {
                _returnClientFTPExportConfiguration.DigitalCertificate = reader.GetString(_digitalCertificate);
            }
            int _flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(_flags))
            {
                _returnClientFTPExportConfiguration.Flags = reader.GetInt32(_flags);
            }
            int _lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(_lastUpdatedBy))
            {
                _returnClientFTPExportConfiguration.LastUpdatedBy = reader.GetString(_lastUpdatedBy);
            }
            int _lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(_lastUpdatedOn))
            {
                _returnClientFTPExportConfiguration.LastUpdatedOn = reader.GetDateTime(_lastUpdatedOn);
            }
            int _locationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(_locationID))
            {
                _returnClientFTPExportConfiguration.LocationID = reader.GetInt32(_locationID);
            }
            // The column is FTP_UserName with the underscore, matching the entity property rather
            // than the ftp_UserName parameter used by the insert and update factories.
            int _ftpUserName = reader.GetOrdinal("FTP_UserName");
            if (!reader.IsDBNull(_ftpUserName))
            {
                _returnClientFTPExportConfiguration.FTP_UserName = reader.GetString(_ftpUserName);
            }
            int _password = reader.GetOrdinal("Password");
            if (!reader.IsDBNull(_password))
            {
                _returnClientFTPExportConfiguration.Password = reader.GetString(_password);
            }

            // Returns a new entity per call, so rows never share an instance.
            return _returnClientFTPExportConfiguration;
        }

        #endregion
    }
}
