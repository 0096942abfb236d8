/*
 * Builds the command for the GetAllFromSQCDataSource stored procedure and serves as the name
 * mapper for errors from that call.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

// DataAccess
// BraveNor.LIMS.DAL.DataAccess
// GetAllFromSQCDataSourceSelectionFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class GetAllFromSQCDataSourceSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAllFromSQCDataSourceSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			DbCommand cmd;

			// The identity argument is never read, because the procedure is given no inputs.
			cmd = db.GetStoredProcCommand("GetAllFromSQCDataSource");

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// There are no parameters to map, so every name passed in throws an ArgumentException
			// that carries that name.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
