/*
 * Builds one ClientContactToPhoneEmail from a row returned by the
 * ProcessManyClientContactToPhoneEmailXML procedure, which its selection factory calls with an XML
 * string. Columns are found by name and read only when not database null, as in
 * GetAllFromClientContactToPhoneEmailFactory.
 */
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Handles construction of ProcessManyClientContactToPhoneEmailXML objects from result sets.
    /// </summary>
    internal class ProcessManyClientContactToPhoneEmailXMLFactory : IDomainObjectFactory<ClientContactToPhoneEmail>
    {
        /// <summary>
        /// Construct a ProcessManyClientContactToPhoneEmailXML from the current row pointed to by the
        /// cursor.
        /// </summary>
        /// <param name="reader">The data reader cursor.</param>
        /// <returns>A newly constructed ClientContactToPhoneEmail instance.</returns>
        public ClientContactToPhoneEmail Construct(IDataReader reader)
        {
            // Each row yields a new instance; null columns leave their property at its initial
            // value.
            ClientContactToPhoneEmail clientContactToPhoneEmail = new ClientContactToPhoneEmail();

            int contactToPhoneEmailIDColumnIndex = reader.GetOrdinal("ContactToPhoneEmailID");
            if (!reader.IsDBNull(contactToPhoneEmailIDColumnIndex))
                clientContactToPhoneEmail.ContactToPhoneEmailID = reader.GetInt32(contactToPhoneEmailIDColumnIndex);
            int clientContactIDColumnIndex = reader.GetOrdinal("ClientContactID");
            if (!reader.IsDBNull(clientContactIDColumnIndex))
                clientContactToPhoneEmail.ClientContactID = reader.GetInt32(clientContactIDColumnIndex);
            int phoneEmailIDColumnIndex = reader.GetOrdinal("PhoneEmailID");
            if (!reader.IsDBNull(phoneEmailIDColumnIndex))
                clientContactToPhoneEmail.PhoneEmailID = reader.GetInt32(phoneEmailIDColumnIndex);
            // ActionRequired is read only here, so a row set without this column makes GetOrdinal
            // throw.
            int actionRequiredColumnIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredColumnIndex))
                clientContactToPhoneEmail.ActionRequired = reader.GetString(actionRequiredColumnIndex);
            

            // The returned entity carries the row's ActionRequired text alongside the three IDs.
            return clientContactToPhoneEmail;
        }
    }
}
