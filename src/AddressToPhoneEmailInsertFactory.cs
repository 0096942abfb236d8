/*
 * Builds the insert command for an AddressToPhoneEmail and, once it has run, copies the ID the
 * database assigned back onto the entity. The address and phone/email IDs go in as inputs and the
 * link's own ID comes back through an output parameter, so SetNewID works only on the same command
 * after it has executed.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class AddressToPhoneEmailInsertFactory : IInsertFactory<AddressToPhoneEmail>, IDbToBusinessEntityNameMapper
	{
		public AddressToPhoneEmailInsertFactory()
		{
		}

		#region IInsertFactory<AddressToPhoneEmail> Members

		public DbCommand ConstructInsertCommand(Database db, AddressToPhoneEmail addressToPhoneEmail)
		{
			DbCommand cmd;

			cmd = db.GetStoredProcCommand("InsertAddressToPhoneEmail");
			
			int? addressIDParameter = addressToPhoneEmail.AddressID;
			db.AddInParameter(cmd, "addressID", DbType.Int32, addressToPhoneEmail.AddressID);
			
			int? addressToPhoneEmailIDParameter = addressToPhoneEmail.AddressToPhoneEmailID;
			// The output parameter that SetNewID reads the new ID back from.
			db.AddOutParameter(cmd, "addressToPhoneEmailID", DbType.Int32, sizeof(int));
			
			int? phoneEmailIDParameter = addressToPhoneEmail.PhoneEmailID;
			db.AddInParameter(cmd, "phoneEmailID", DbType.Int32, addressToPhoneEmail.PhoneEmailID);

			return cmd;

		}

		/// <summary>
		/// Call only after the command has executed: if the procedure set the output to 42, the
		/// entity's AddressToPhoneEmailID becomes 42. A DBNull output makes the unboxing cast throw
		/// InvalidCastException.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, AddressToPhoneEmail addressToPhoneEmail)
		{
			int newID = (int) db.GetParameterValue(command, "addressToPhoneEmailID");
			addressToPhoneEmail.AddressToPhoneEmailID = newID;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the two input parameter names are mapped; addressToPhoneEmailID and any other
			// name throw ArgumentException.
			switch (dbParameter)
			{
				case "addressID":
					return "AddressID";
				case "phoneEmailID":
					return "PhoneEmailID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
