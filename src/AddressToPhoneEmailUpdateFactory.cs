/*
 * Builds the update command for an AddressToPhoneEmail, sending the link's own ID and both related
 * IDs as input parameters, with no output to read back. It maps the three parameter names to
 * entity properties for validation errors that the database raises.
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
	#region AddressToPhoneEmailUpdateFactory

	internal class AddressToPhoneEmailUpdateFactory : IUpdateFactory<AddressToPhoneEmail>, IDbToBusinessEntityNameMapper
	{
		public AddressToPhoneEmailUpdateFactory()
		{
		}

		#region IUpdateFactory<AddressToPhoneEmail> Members

		public DbCommand ConstructUpdateCommand(Database db, AddressToPhoneEmail addressToPhoneEmail)
		{
			DbCommand cmd;

			cmd = db.GetStoredProcCommand("UpdateAddressToPhoneEmail");

			int? addressIDParameter = addressToPhoneEmail.AddressID;
			db.AddInParameter(cmd, "addressID", DbType.Int32, addressToPhoneEmail.AddressID);

			int? addressToPhoneEmailIDParameter = addressToPhoneEmail.AddressToPhoneEmailID;
			// Here the row's own ID is sent as an input, whereas the insert receives it as an
			// output.
			db.AddInParameter(cmd, "addressToPhoneEmailID", DbType.Int32, addressToPhoneEmail.AddressToPhoneEmailID);

			int? phoneEmailIDParameter = addressToPhoneEmail.PhoneEmailID;
			db.AddInParameter(cmd, "phoneEmailID", DbType.Int32, addressToPhoneEmail.PhoneEmailID);
			return cmd;

		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Names must match the parameter names exactly, case included, because a switch on string
		/// compares ordinally; any other name throws ArgumentException with that name as the
		/// parameter name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "addressID":
					return "AddressID";
				case "addressToPhoneEmailID":
					return "AddressToPhoneEmailID";
				case "phoneEmailID":
					return "PhoneEmailID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}

	#endregion
}
