/*
 * Supplies the command that fetches all secondary storage items: a stored procedure called with no
 * parameters, so the identity argument is never read. It also supplies a name mapper that accepts
 * no parameter name.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromStorageSecondaryItemSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Constructors

		public GetAllFromStorageSecondaryItemSelectionFactory()
		{
		}

		#endregion

		#region ISelectionFactory<NullableIdentity> Members
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromStorageSecondaryItem");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Every call throws ArgumentException with the given name as ParamName, since this command
		/// has no parameters to map.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
