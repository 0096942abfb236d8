/*
 * Turns one row from GetAddressToPhoneEmailByAddressToPhoneEmailID into an AddressToPhoneEmail by
 * reading AddressID, AddressToPhoneEmailID and PhoneEmailID by name. A missing column makes
 * GetOrdinal throw, and a DBNull value leaves that property at its default.
 */
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAddressToPhoneEmailByAddressToPhoneEmailIDFactory

	internal class GetAddressToPhoneEmailByAddressToPhoneEmailIDFactory : IDomainObjectFactory<AddressToPhoneEmail>
	{
		#region IDomainObjectFactory<AddressToPhoneEmail> Members

		/// <summary>
		/// The repository's GetAddressToPhoneEmailByAddressToPhoneEmailID passes this to FindOne to
		/// build the entity it returns.
		/// </summary>
		public AddressToPhoneEmail Construct(IDataReader reader)
		{
			AddressToPhoneEmail addressToPhoneEmail = new AddressToPhoneEmail();

			int ordinalAddressID = reader.GetOrdinal("AddressID");
			if (!reader.IsDBNull(ordinalAddressID))
				addressToPhoneEmail.AddressID = reader.GetInt32(ordinalAddressID);

			int ordinalAddressToPhoneEmailID = reader.GetOrdinal("AddressToPhoneEmailID");
			if (!reader.IsDBNull(ordinalAddressToPhoneEmailID))
				addressToPhoneEmail.AddressToPhoneEmailID = reader.GetInt32(ordinalAddressToPhoneEmailID);

			int ordinalPhoneEmailID = reader.GetOrdinal("PhoneEmailID");
			if (!reader.IsDBNull(ordinalPhoneEmailID))
				addressToPhoneEmail.PhoneEmailID = reader.GetInt32(ordinalPhoneEmailID);

			return addressToPhoneEmail;
		}

		#endregion
	}

	#endregion
}
