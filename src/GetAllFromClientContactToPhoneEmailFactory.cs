using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Handles construction of ClientContactToPhoneEmail objects from result sets.
    /// </summary>
    internal class GetAllFromClientContactToPhoneEmailFactory : IDomainObjectFactory<ClientContactToPhoneEmail>
    {
        /// <summary>
        /// Construct a ClientContactToPhoneEmail from the current row pointed to by the
        /// cursor.
        /// </summary>
        /// <param name="reader">The data reader cursor.</param>
        /// <returns>A newly constructed ClientContactToPhoneEmail instance.</returns>
        public ClientContactToPhoneEmail Construct(IDataReader reader)
        {
            // Columns that come back as DBNull are skipped, so those properties keep whatever
            // value the new instance starts with.
            ClientContactToPhoneEmail clientContactToPhoneEmail = new ClientContactToPhoneEmail();

            // Columns are looked up by name, not position, so the procedure may return them in any
            // order. If a column is missing, GetOrdinal throws.
            int clientContactIDColumnIndex = reader.GetOrdinal("ClientContactID");
            if (!reader.IsDBNull(clientContactIDColumnIndex))
                clientContactToPhoneEmail.ClientContactID = reader.GetInt32(clientContactIDColumnIndex);
            int contactToPhoneEmailIDColumnIndex = reader.GetOrdinal("ContactToPhoneEmailID");
            if (!reader.IsDBNull(contactToPhoneEmailIDColumnIndex))
                clientContactToPhoneEmail.ContactToPhoneEmailID = reader.GetInt32(contactToPhoneEmailIDColumnIndex);
            int phoneEmailIDColumnIndex = reader.GetOrdinal("PhoneEmailID");
            if (!reader.IsDBNull(phoneEmailIDColumnIndex))
                clientContactToPhoneEmail.PhoneEmailID = reader.GetInt32(phoneEmailIDColumnIndex);
            

            return clientContactToPhoneEmail;
        }
    }
}
