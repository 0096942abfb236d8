/*
 * Carries the two keys that ClientContactToAddressDeleteFactory binds to its delete procedure.
 * ClientContactToAddressRepository.Remove builds it from two ints.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class DeleteClientContactToAddressIdentity
    {
        public DeleteClientContactToAddressIdentity(int? addressID, int clientContactID)
        {
            AddressID = addressID;
            ClientContactID = clientContactID;
        }

        /// <summary>
        /// Declared nullable here, although the repository's Remove always passes a plain int.
        /// </summary>
        public int? AddressID { get; set; }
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
