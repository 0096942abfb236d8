/*
 * Builds the stored procedure command that deletes an AddressToPhoneEmail link by its address ID
 * and phone/email ID pair, not by the link's own ID. It also turns parameter names from database
 * validation errors back into entity property names.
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
	internal sealed class AddressToPhoneEmailDeleteFactory : IDeleteFactory<DeleteAddressToPhoneEmailIdentity>, IDbToBusinessEntityNameMapper
	{
		public AddressToPhoneEmailDeleteFactory()
		{
		}

		#region IDeleteFactory<DeleteAddressToPhoneEmailIdentity> Members

		public DbCommand ConstructDeleteCommand(Database db, DeleteAddressToPhoneEmailIdentity domainObj)
		{
			DbCommand cmd;

			cmd = db.GetStoredProcCommand("DeleteAddressToPhoneEmail");
			db.AddInParameter(cmd, "addressID", DbType.Int32, domainObj.AddressID);
			db.AddInParameter(cmd, "phoneEmailID", DbType.Int32, domainObj.PhoneEmailID);

			return cmd;

		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps three names, one more than the command sends; any other name throws
			// ArgumentException with that name as the parameter name.
			switch (dbParameter)
			{
				case "addressToPhoneEmailID":
					return "AddressToPhoneEmailID";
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
