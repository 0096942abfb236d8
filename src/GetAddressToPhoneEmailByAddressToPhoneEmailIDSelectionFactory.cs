/*
 * Builds the GetAddressToPhoneEmailByAddressToPhoneEmailID command from a bare link ID and maps
 * that one parameter name for database validation errors.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAddressToPhoneEmailByAddressToPhoneEmailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public GetAddressToPhoneEmailByAddressToPhoneEmailIDSelectionFactory()
		{
		}

		#region ISelectionFactory<int> Members

		public DbCommand ConstructSelectCommand(Database db, int addressToPhoneEmailID)
		{
			DbCommand cmd;
		
			cmd = db.GetStoredProcCommand("GetAddressToPhoneEmailByAddressToPhoneEmailID");
			db.AddInParameter(cmd, "addressToPhoneEmailID", DbType.Int32, addressToPhoneEmailID);

			return cmd;

		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// addressToPhoneEmailID is returned as it is, lower-case first letter included, so a
		/// validation error names it that way; every other name throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "addressToPhoneEmailID":
					return "addressToPhoneEmailID"; default: throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion

	}

}
