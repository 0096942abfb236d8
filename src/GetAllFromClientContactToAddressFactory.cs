/*
 * Turns one data-reader row from the all-rows query into a ClientContactToAddress. Each column is
 * found by name. A NULL column is skipped, leaving the property at its default on the new object,
 * because GetInt32 on a NULL would throw.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromClientContactToAddressFactory: IDomainObjectFactory<ClientContactToAddress>
    {

        #region IDomainObjectFactory Members

        public ClientContactToAddress Construct(IDataReader reader)
        {
            ClientContactToAddress clientContactToAddressDetails = new ClientContactToAddress();

            // GetOrdinal throws if the result set has no column of this name, so the procedure
            // must return all three columns, even when they hold NULL.
            int addressIDOrdinalField = reader.GetOrdinal("AddressID");
            if (!reader.IsDBNull(addressIDOrdinalField))
            {
                clientContactToAddressDetails.AddressID = reader.GetInt32(addressIDOrdinalField);
            }

            int clientContactIDOrdinalField = reader.GetOrdinal("ClientContactID");
            if (!reader.IsDBNull(clientContactIDOrdinalField))
            {
                clientContactToAddressDetails.ClientContactID = reader.GetInt32(clientContactIDOrdinalField);
            }

            int clientContactToAddressIDOrdinalField = reader.GetOrdinal("ClientContactToAddressID");
            if (!reader.IsDBNull(clientContactToAddressIDOrdinalField))
            {
                clientContactToAddressDetails.ClientContactToAddressID = reader.GetInt32(clientContactToAddressIDOrdinalField);
            }

            return clientContactToAddressDetails;

        }

        #endregion
    }
}
