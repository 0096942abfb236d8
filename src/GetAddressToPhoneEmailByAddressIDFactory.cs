/*
 * Turns one row from GetAddressToPhoneEmailByAddressID into an AddressToPhoneEmail by reading the
 * three ID columns by name. A missing column makes GetOrdinal throw; a DBNull value leaves that
 * property at the new entity's default.
 */
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAddressToPhoneEmailByAddressIDFactory

	internal class GetAddressToPhoneEmailByAddressIDFactory : IDomainObjectFactory<AddressToPhoneEmail>
	{
		#region IDomainObjectFactory<AddressToPhoneEmail> Members

		public AddressToPhoneEmail Construct(IDataReader reader)
		{
			AddressToPhoneEmail addressToPhoneEmail = new AddressToPhoneEmail();

			// Columns are fetched by name, so their order in the result set does not matter.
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
