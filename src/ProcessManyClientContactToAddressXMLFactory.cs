/*
 * Turns one row returned by the bulk XML procedure into a ClientContactToAddress, including the
 * ActionRequired text that the other readers in this group do not fill. Each column is found by
 * name and copied only when it is not NULL, so missing values keep the new object's defaults.
 */
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyClientContactToAddressXMLFactory : IDomainObjectFactory<ClientContactToAddress>
    {
        #region IDomainObjectFactory Members

        public ClientContactToAddress Construct(IDataReader reader)
        {
            ClientContactToAddress clientContactToAddressDetails = new ClientContactToAddress();

            int clientContactToAddressIDOrdinalField = reader.GetOrdinal("ClientContactToAddressID");
            if (!reader.IsDBNull(clientContactToAddressIDOrdinalField))
            {
                clientContactToAddressDetails.ClientContactToAddressID = reader.GetInt32(clientContactToAddressIDOrdinalField);
            }

            int clientContactIDOrdinalField = reader.GetOrdinal("ClientContactID");
            if (!reader.IsDBNull(clientContactIDOrdinalField))
            {
                clientContactToAddressDetails.ClientContactID = reader.GetInt32(clientContactIDOrdinalField);
            }

            int addressIDOrdinalField = reader.GetOrdinal("AddressID");
            if (!reader.IsDBNull(addressIDOrdinalField))
            {
                clientContactToAddressDetails.AddressID = reader.GetInt32(addressIDOrdinalField);
            }

            // Read as a string, and GetOrdinal throws if the result lacks this column, so the bulk
            // procedure must always return it.
            int ActionRequiredOrdinalField = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ActionRequiredOrdinalField))
            {
                clientContactToAddressDetails.ActionRequired = reader.GetString(ActionRequiredOrdinalField);
            }

       
            return clientContactToAddressDetails;
        }
        #endregion
    }

}
