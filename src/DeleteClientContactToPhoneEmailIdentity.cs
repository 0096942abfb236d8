/*
 * Holds a client contact ID and an optional phone/email ID together as one key object. The
 * constructor sets both values through the properties.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class DeleteClientContactToPhoneEmailIdentity
    {
        //Fields
        int clientContactIDField;
        //Constructors
        public DeleteClientContactToPhoneEmailIdentity(int clientContactID, int? phoneEmailID)
        {
            ClientContactID = clientContactID;
            PhoneEmailID = phoneEmailID;
        }
        //Properties
        public int ClientContactID
        {
            get { return clientContactIDField; }
            set { clientContactIDField = value; }
        }
        /// <summary>
        /// Nullable, so a caller can leave this ID unset while ClientContactID is always given.
        /// </summary>
        public int? PhoneEmailID { get; set; }
    }
}
