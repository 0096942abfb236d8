/*
 * Builds the GetAddressToPhoneEmailByAddressID command from a bare address ID and maps its single
 * parameter name for validation errors.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAddressToPhoneEmailByAddressIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public GetAddressToPhoneEmailByAddressIDSelectionFactory()
		{
		}

		#region ISelectionFactory<int> Members

		public DbCommand ConstructSelectCommand(Database db, int addressID)
		{
			DbCommand cmd;
		
			cmd = db.GetStoredProcCommand("GetAddressToPhoneEmailByAddressID");
			db.AddInParameter(cmd, "addressID", DbType.Int32, addressID);

			return cmd;

		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Only addressID is recognised and it is returned unchanged, so a validation error on it
		/// reports the name in its database casing; any other name throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "addressID":
					return "addressID"; default: throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion

	}

}
