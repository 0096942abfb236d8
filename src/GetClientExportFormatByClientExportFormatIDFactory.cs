/*
 * Turns the single row returned by the GetClientExportFormatByClientExportFormatID procedure into
 * a ClientExportFormat. ClientExportFormatRepository.GetClientExportFormatByClientExportFormatID
 * passes it to the base FindOne, along with the selection factory that supplies the key parameter.
 * Columns are looked up by name, so their order in the result set does not matter, but every named
 * column must be present. DBNull values are skipped, leaving the entity's default in place.
 */
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;



using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a business entity from the passed in data reader.
    /// </summary>
    internal sealed class GetClientExportFormatByClientExportFormatIDFactory : IDomainObjectFactory<ClientExportFormat>
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetClientExportFormatByClientExportFormatIDFactory"/> class.
        /// </summary>
        public GetClientExportFormatByClientExportFormatIDFactory()
        {
        }

        /// <summary>
        /// Construct a single instance of the business entity.
        /// </summary>
        /// <param name="reader">The IDataReader that provides the data to construct the individual business entities.</param>
        /// <returns>The constructed business entity.</returns>
        public ClientExportFormat Construct(IDataReader reader)
        {
            // Properties whose columns are null keep the values the constructor gives them.
            ClientExportFormat clientExportFormat = new ClientExportFormat();
            int ordinal;

            // A missing column makes GetOrdinal throw IndexOutOfRangeException, so the procedure's
            // result must list each name read here.
            ordinal = reader.GetOrdinal("Active");
            // The guard is needed because GetBoolean and the other typed getters cannot read
            // DBNull.
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.Active = reader.GetBoolean(ordinal);
            }

            // The key column is read back, so the entity carries the identity used by the update
            // and delete factories.
            ordinal = reader.GetOrdinal("ClientExportFormatID");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.ClientExportFormatID = reader.GetInt32(ordinal);
            }

            // A null ClientID leaves the nullable property without a value instead of setting
            // zero.
            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.ClientID = (reader.GetInt32(ordinal));
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.CreatedBy = reader.GetString(ordinal);
            }

            // Typed getters do not convert, so CreatedOn must be a date-time column.
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.CreatedOn = (reader.GetDateTime(ordinal));
            }

            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.Description = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ExportFileType");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.ExportFileType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.Flags = (reader.GetInt32(ordinal));
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.LastUpdatedOn = (reader.GetDateTime(ordinal));
            }

            // LocationID is guarded here like every other column, although the command factories
            // send it unconditionally.
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("OutputPath");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.OutputPath = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("TemplatePath");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.TemplatePath = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("TemplateName");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.TemplateName = reader.GetString(ordinal);
            }

            // TransmissionTypeFlag is the last column read; adding a column to the procedure needs
            // a matching block here to reach the entity.
            ordinal = reader.GetOrdinal("TransmissionTypeFlag");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.TransmissionTypeFlag = reader.GetInt32(ordinal);
            }

            // The reader is not advanced; stepping through rows is left to the caller.
            return clientExportFormat;
        }
    }
}
