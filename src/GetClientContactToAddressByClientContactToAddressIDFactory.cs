/*
 * Turns one reader row from the lookup by the link's own key into a ClientContactToAddress. Each
 * of the three integer columns is found by name and copied only when it is not NULL; otherwise the
 * property keeps its default on the new object.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetClientContactToAddressByClientContactToAddressIDFactory : IDomainObjectFactory<ClientContactToAddress>
    {

        #region IDomainObjectFactory Members

        public ClientContactToAddress Construct(IDataReader reader)
        {
            ClientContactToAddress clientContactToAddressDetails = new ClientContactToAddress();
            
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
                
            // If the row has NULL for its own key, ClientContactToAddressID is left at the default
            // of a new object.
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
