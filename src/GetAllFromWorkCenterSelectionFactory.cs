/*
 * Builds the command for the list of all WorkCenter rows: a call to the GetAllFromWorkCenter
 * stored procedure with no parameters. The NullableIdentity argument is accepted only to satisfy
 * the interface and is not read. Because the command declares no parameters, every name passed to
 * the mapper is rejected.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromWorkCenterSelectionFactory : ISelectionFactory<NullableIdentity>
	{
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromWorkCenter");
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
