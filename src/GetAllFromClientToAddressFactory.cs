/*
 * Turns the current data-reader row into a new ClientToAddress, one column at a time. The
 * repository's GetAllFromClientToAddress pairs it with the parameterless selection factory. The
 * reader belongs to the caller, and this method neither advances nor closes it.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DbToBusinessEntityNameMapper - GetAllFromClientToAddress
    /// </summary>
    internal class GetAllFromClientToAddressFactory : IDomainObjectFactory<ClientToAddress>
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

            // GetOrdinal finds the column by name, so column order in the result set does not
            // matter, but a missing column makes it throw.
            int ordinalAddressID = reader.GetOrdinal("AddressID");
			// A DBNull column is skipped, leaving the property at the value a new ClientToAddress
			// starts with.
			if (!reader.IsDBNull(ordinalAddressID)) clientToAddress.AddressID = reader.GetInt32(ordinalAddressID);

            int ordinalClientID = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(ordinalClientID)) clientToAddress.ClientID = reader.GetInt32(ordinalClientID);

            int ordinalClientToAddressID = reader.GetOrdinal("ClientToAddressID");
            if (!reader.IsDBNull(ordinalClientToAddressID)) clientToAddress.ClientToAddressID = reader.GetInt32(ordinalClientToAddressID);

            return clientToAddress;
        }
    }
}
