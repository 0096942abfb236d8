/*
 * Maps one row of a client search result onto a new Client by reading 25 columns by name. Every
 * column must be present, because GetOrdinal throws for an unknown name, but a column holding
 * DBNull is skipped and leaves that property at its default. Most columns match their property's
 * name, and two are renamed on the way in.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetClientSearchFactory : IDomainObjectFactory<Client>
    {
        /// <summary>
        /// Works on the reader's current row only; the caller advances the reader and collects the
        /// results. Each getter must match the column's stored type, for example GetBoolean for
        /// Active and GetInt32 for ClientID, or it throws InvalidCastException.
        /// </summary>
        public Client Construct(IDataReader reader)
        {
            Client client = new Client();

            // RCount is copied from each row like any other column, so every Client in a result
            // carries its own row's value. The factory does not compute it.
            int ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
                client.RCount = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
                client.Active = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
                client.ClientID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ClientName");
            if (!reader.IsDBNull(ordinal))
                client.ClientName = reader.GetString(ordinal);

            // ClientZigNo is read as an integer, whereas ClientFlexNo further down is read as a
            // string, so the two columns need different stored types.
            ordinal = reader.GetOrdinal("ClientZigNo");
            if (!reader.IsDBNull(ordinal))
                client.ClientZigNo = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                client.CreatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                client.CreatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
                client.Flags = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                client.LastUpdatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                client.LastUpdatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
                client.LocationID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SplitSuffix");
            if (!reader.IsDBNull(ordinal))
                client.SplitSuffix = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("MakeSplitStandardCount");
            if (!reader.IsDBNull(ordinal))
                client.MakeSplitStandardCount = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("IncludeSubJobPLog");
            if (!reader.IsDBNull(ordinal))
                client.IncludeSubJobPLog = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("SieveSpecification");
            if (!reader.IsDBNull(ordinal))
                client.SieveSpecification = reader.GetString(ordinal);

            // The column is named CashClient, but it fills the IsCashClient property.
            ordinal = reader.GetOrdinal("CashClient");
            if (!reader.IsDBNull(ordinal))
                client.IsCashClient = reader.GetBoolean(ordinal);

            // The column is named InvoiceMerge, but it fills the RequiresInvoiceMerge property.
            ordinal = reader.GetOrdinal("InvoiceMerge");
            if (!reader.IsDBNull(ordinal))
                client.RequiresInvoiceMerge = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("TAT");
            if (!reader.IsDBNull(ordinal))
                client.TAT = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ShortName");
            if (!reader.IsDBNull(ordinal))
                client.ShortName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ResponsibleUnit");
            if (!reader.IsDBNull(ordinal))
                client.ResponsibleUnit = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("TaxCode");
            if (!reader.IsDBNull(ordinal))
                client.TaxCode = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ClientFlexNo");
            if (!reader.IsDBNull(ordinal))
                client.ClientFlexNo = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("TaxCode2");
            if (!reader.IsDBNull(ordinal))
                client.TaxCode2 = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Rating");
            if (!reader.IsDBNull(ordinal))
                client.Rating = reader.GetString(ordinal);

            // StatusID is the last column read. The Client is returned with whichever of the 25
            // fields were non-null in this row.
            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
                client.StatusID = reader.GetInt32(ordinal);

            return client;
        }
    }
}
