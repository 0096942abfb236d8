/*
 * Builds the command for the parameterless GetAllFromReleaseNote procedure. The NullableIdentity
 * argument only satisfies ISelectionFactory and is never read.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromReleaseNoteSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("GetAllFromReleaseNote");
			return dbCommand;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// No parameter name maps for this query, so every name passed in raises
			// ArgumentException.
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

	}
}
