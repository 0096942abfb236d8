/*
 * Builds a ClientToAddress from the current reader row for the by-client lookup. The repository's
 * GetClientToAddressByClientID runs this lookup through FindOne. Each of the three integer columns
 * is found by name and copied only when it is not DBNull.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DbToBusinessEntityNameMapper - GetClientToAddressByClientID
    /// </summary>
    internal sealed class GetClientToAddressByClientIDFactory : IDomainObjectFactory<ClientToAddress>
    {
        /// <summary>
        /// Constructs the ClientToAddress from the data reader provided.
        /// </summary>
        /// <param name="reader">The IDataReader.</param>
        /// <returns>Instance of ClientToAddress.</returns>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "It is not our responsibility to dispose of the database reader.  The caller owns the reader.")]
        public ClientToAddress Construct(IDataReader reader)
        {
            ClientToAddress clientToAddress = new ClientToAddress();

            // Columns are found by name, so the result set may order them differently from these
            // reads.
            int ordinalAddressID = reader.GetOrdinal("AddressID");
			if (!reader.IsDBNull(ordinalAddressID)) clientToAddress.AddressID = reader.GetInt32(ordinalAddressID);

            int ordinalClientToAddressID = reader.GetOrdinal("ClientToAddressID");
			if (!reader.IsDBNull(ordinalClientToAddressID)) clientToAddress.ClientToAddressID = reader.GetInt32(ordinalClientToAddressID);

            int ordinalClientID = reader.GetOrdinal("ClientID");
			// A DBNull ClientID leaves the property unset; the clientID used in the query is not
			// copied onto the entity here.
			if (!reader.IsDBNull(ordinalClientID)) clientToAddress.ClientID = reader.GetInt32(ordinalClientID);

            return clientToAddress;
        }
    }
}
