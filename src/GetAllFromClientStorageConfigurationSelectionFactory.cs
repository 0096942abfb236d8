/*
 * Supplies the parameterless command for the GetAllFromClientStorageConfiguration procedure and
 * ignores the identity argument. Because the command has no parameters, the name mapper rejects
 * every name with an ArgumentException, and that is how a validation error raised by this query
 * would surface.
 */
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromClientStorageConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromClientStorageConfiguration");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}
}
