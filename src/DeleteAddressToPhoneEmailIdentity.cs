/*
 * Carries the address ID and phone/email ID that together identify the link to delete, so the
 * delete factory can take a single key object.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	#region DeleteAddressToPhoneEmailIdentity

	internal class DeleteAddressToPhoneEmailIdentity
	{
		private int addressIDField;
		private int phoneEmailIDField;

		public DeleteAddressToPhoneEmailIdentity(int addressID, int phoneEmailID)
		{
			AddressID = addressID;
			PhoneEmailID = phoneEmailID;
		}

		public int AddressID
		{
			get { return addressIDField; }
			set { addressIDField = value; }
		}

		public int PhoneEmailID
		{
			get { return phoneEmailIDField; }
			set { phoneEmailIDField = value; }
		}
	}

	#endregion
}
