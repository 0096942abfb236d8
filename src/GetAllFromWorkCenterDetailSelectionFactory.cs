/*
 * Builds the command for the GetAllFromWorkCenterDetail stored procedure, which takes no
 * parameters; the identity argument is ignored.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromWorkCenterDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{

		public GetAllFromWorkCenterDetailSelectionFactory()
		{
			return;
		}

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromWorkCenterDetail");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The command carries no parameters, so no database name can map to a property and
			// every call throws.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

	}

}
