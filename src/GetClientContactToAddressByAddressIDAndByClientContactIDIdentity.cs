/*
 * Holds the address ID and client contact ID for ClientContactToAddressRepository's two-key
 * lookup, so FindOne can take both values as one key.
 * GetClientContactToAddressByAddressIDAndByClientContactIDSelectionFactory reads the two
 * properties into procedure parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetClientContactToAddressByAddressIDAndByClientContactIDIdentity
    {
        private int addressIDField;
        
        /// <summary>
        /// Both values are plain ints, so unlike DeleteClientContactToAddressIdentity there is no
        /// null address case.
        /// </summary>
        public GetClientContactToAddressByAddressIDAndByClientContactIDIdentity(int addressIDField, int clientContactIDField) 
        {
            this.addressIDField = addressIDField;
            this.clientContactIDField = clientContactIDField;
        }
               
        public int AddressID
        {
            get
            {
                return this.addressIDField;
            }
            set
            {
                this.addressIDField = value;
            }
        }
        
        private int clientContactIDField;
        
        public int ClientContactID
        {
            get
            {
                return this.clientContactIDField;
            }
            set
            {
                this.clientContactIDField = value;
            }
        }
    }
}
