/*
 * Supplies the command for the parameterless stored procedure GetAllFromWeighingData; the
 * NullableIdentity key passed in is never read.
 */
#region Using Directives

using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromWeighingDataSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromWeighingData");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The procedure takes no parameters, so no name can be mapped and every lookup throws
			// ArgumentException naming the given parameter.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
