/*
 * Builds one ClientExportFormat from the reader's current row for the GetAllFromClientExportFormat
 * query. Each column is found by name, checked for DBNull, and read with a typed getter. A null
 * column leaves the matching property at whatever the ClientExportFormat constructor sets. The
 * method does not advance the reader, so the caller moves from row to row and calls it once per
 * row.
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
    internal class GetAllFromClientExportFormatFactory : IDomainObjectFactory<ClientExportFormat>
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetAllFromClientExportFormatFactory"/> class.
        /// </summary>
        public GetAllFromClientExportFormatFactory()
        {
        }

        /// <summary>
        /// Construct a single instance of the business entity.
        /// </summary>
        /// <param name="reader">The IDataReader that provides the data to construct the individual business entities.</param>
        /// <returns>The constructed business entity.</returns>
        public ClientExportFormat Construct(IDataReader reader)
        {
            // A fresh entity per row keeps values from one row from carrying into the next.
            ClientExportFormat clientExportFormat = new ClientExportFormat();
            int ordinal;

            // IDataReader.GetOrdinal throws IndexOutOfRangeException for an unknown name, so the
            // result set must contain every column read here, even when its values are all null.
            ordinal = reader.GetOrdinal("Active");
            // Typed getters cannot read DBNull, so each read is guarded.
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.Active = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientExportFormatID");
            if (!reader.IsDBNull(ordinal))
            {
                // GetInt32 does not convert between types, so the column must arrive as a 32-bit
                // integer; a changed column type needs a matching change here.
                clientExportFormat.ClientExportFormatID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
            {
                // ClientID stays without a value for a null column, which the update factory later
                // sends through its no-value overload.
                clientExportFormat.ClientID = (reader.GetInt32(ordinal));
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // CreatedOn is left unset for a null column rather than given a default date.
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

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                // LocationID is read the same guarded way, although the insert and update
                // factories send it without a null check.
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

            ordinal = reader.GetOrdinal("TransmissionTypeFlag");
            if (!reader.IsDBNull(ordinal))
            {
                clientExportFormat.TransmissionTypeFlag = reader.GetInt32(ordinal);
            }

            // The reader is still on the same row.
            return clientExportFormat;
        }
    }
}
