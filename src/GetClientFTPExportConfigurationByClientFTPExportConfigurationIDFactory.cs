/*
 * Maps a reader row from the by-ID lookup into a ClientFTPExportConfiguration. It reads the same
 * thirteen columns as the list-all reader factory, each by name, and copies only non-null values.
 * A null column therefore leaves that property at the value the new entity starts with.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetClientFTPExportConfigurationByClientFTPExportConfigurationIDFactory : IDomainObjectFactory<ClientFTPExportConfiguration>
    {
        #region IDomainObjectFactory<ClientFTPExportConfiguration> Member

        /// <summary>
        /// Works on the reader's current row only, so the caller must have positioned it with Read.
        /// Each name must exist in the result set, since GetOrdinal throws IndexOutOfRangeException
        /// for a missing column.
        /// </summary>
        public ClientFTPExportConfiguration Construct(IDataReader reader)
        {
            // Built fresh on every call, so the returned object is not shared with any earlier
            // row.
            ClientFTPExportConfiguration returnClientFTPExportConfiguration = new ClientFTPExportConfiguration();

            int active = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(active))
            {
                returnClientFTPExportConfiguration.Active = reader.GetBoolean(active);
            }
            // Ordinals are looked up on every call rather than cached, so each call costs one name
            // lookup per column but stays correct if the column order changes.
            int clientFTPExportConfigurationID = reader.GetOrdinal("ClientFTPExportConfigurationID");
            if (!reader.IsDBNull(clientFTPExportConfigurationID))
            {
                returnClientFTPExportConfiguration.ClientFTPExportConfigurationID = reader.GetInt32(clientFTPExportConfigurationID);
            }
            int clientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(clientID))
            {
                returnClientFTPExportConfiguration.ClientID = reader.GetInt32(clientID);
            }
            int createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdBy))
            {
                returnClientFTPExportConfiguration.CreatedBy = reader.GetString(createdBy);
            }
            int createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
            {
                returnClientFTPExportConfiguration.CreatedOn = reader.GetDateTime(createdOn);
            }
            int destination = reader.GetOrdinal("Destination");
            if (!reader.IsDBNull(destination))
            {
                returnClientFTPExportConfiguration.Destination = reader.GetString(destination);
            }
            int digitalCertificate = reader.GetOrdinal("DigitalCertificate");
            if (!reader.IsDBNull(digitalCertificate))
            {
                returnClientFTPExportConfiguration.DigitalCertificate = reader.GetString(digitalCertificate);
            }
            int flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flags))
            {
                returnClientFTPExportConfiguration.Flags = reader.GetInt32(flags);
            }
            int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedBy))
            {
                returnClientFTPExportConfiguration.LastUpdatedBy = reader.GetString(lastUpdatedBy);
            }
            int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOn))
            {
                returnClientFTPExportConfiguration.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
            }
            int locationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationID))
            {
                returnClientFTPExportConfiguration.LocationID = reader.GetInt32(locationID);
            }
            // The column name keeps the underscore, FTP_UserName, matching the entity property.
            int ftpUserName = reader.GetOrdinal("FTP_UserName");
            if (!reader.IsDBNull(ftpUserName))
            {
                returnClientFTPExportConfiguration.FTP_UserName = reader.GetString(ftpUserName);
            }
            int password = reader.GetOrdinal("Password");
            if (!reader.IsDBNull(password))
            {
                returnClientFTPExportConfiguration.Password = reader.GetString(password);
            }

            // When every column is null, the result is an entity with all its default values, not
            // null.
            return returnClientFTPExportConfiguration;
        }

        #endregion
    }
}
