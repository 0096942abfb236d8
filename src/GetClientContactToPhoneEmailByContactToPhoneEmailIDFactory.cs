/*
 * Builds a new ClientContactToPhoneEmail from the current row of a data reader, one integer column
 * at a time, looked up by name. NULL columns are skipped, so the matching property keeps its
 * default value.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region INCLUDES

    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    #endregion

    #region Globals

    internal class GetClientContactToPhoneEmailByContactToPhoneEmailIDFactory : IDomainObjectFactory<ClientContactToPhoneEmail>
	{
        public ClientContactToPhoneEmail Construct(IDataReader reader)
        {
            ClientContactToPhoneEmail clientContactToPhoneEmail = new ClientContactToPhoneEmail();

            int fieldIndex;

            // Each lookup is by column name, so the blocks can run in any order. A column missing
            // from the result set makes GetOrdinal throw.
            fieldIndex = reader.GetOrdinal("ClientContactID");
            if (!reader.IsDBNull(fieldIndex))
            {
                // GetInt32 needs an integer column; another column type throws
                // InvalidCastException.
                clientContactToPhoneEmail.ClientContactID = reader.GetInt32(fieldIndex);
            }

            fieldIndex = reader.GetOrdinal("ContactToPhoneEmailID");
            if (!reader.IsDBNull(fieldIndex))
            {
                clientContactToPhoneEmail.ContactToPhoneEmailID = reader.GetInt32(fieldIndex);
            }

            fieldIndex = reader.GetOrdinal("PhoneEmailID");
            if (!reader.IsDBNull(fieldIndex))
            {
                clientContactToPhoneEmail.PhoneEmailID = reader.GetInt32(fieldIndex);
            }

            return clientContactToPhoneEmail;
        }
    }
    #endregion
}
