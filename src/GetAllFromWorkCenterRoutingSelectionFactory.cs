/*
 * Builds the command for the unfiltered routing listing. Its stored procedure takes no parameters,
 * so the identity argument is ignored and the name mapper has no names to map.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromWorkCenterRoutingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
		public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromWorkCenterRouting");
		}


		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Every name is rejected, because the command carries no parameters that a database
			// error could refer to.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
    }
}
