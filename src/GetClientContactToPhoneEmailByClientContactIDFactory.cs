/*
 * Turns the current row of a data reader into a new ClientContactToPhoneEmail by copying three
 * integer columns by name. When a column is NULL, that property keeps its default value.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region INCLUDES

    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    #endregion

    #region Globals

    internal class GetClientContactToPhoneEmailByClientContactIDFactory : IDomainObjectFactory<ClientContactToPhoneEmail>
	{
        public ClientContactToPhoneEmail Construct(IDataReader reader)
        {
            ClientContactToPhoneEmail clientContactToPhoneEmail = new ClientContactToPhoneEmail();

            int fieldIndex;

            // GetOrdinal finds the column by name, so column order in the result set does not
            // matter. A missing column throws instead of being skipped.
            fieldIndex = reader.GetOrdinal("ClientContactID");
            if (!reader.IsDBNull(fieldIndex))
            {
                // GetInt32 needs an integer column; any other column type throws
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
