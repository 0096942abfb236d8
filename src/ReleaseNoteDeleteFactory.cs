/*
 * Builds the DeleteReleaseNote procedure command from a release-note ID and maps that one
 * parameter name for the repository's error handling. The ID is sent as given. A zero or
 * nonexistent ID is not checked here, so what happens in that case depends on the procedure.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ReleaseNoteDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, int ReleaseNoteID)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("DeleteReleaseNote");
			db.AddInParameter(dbCommand, "ReleaseNoteID", DbType.Int32, ReleaseNoteID);
			return dbCommand;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Only this exact spelling maps; any other name, including a different case,
				// throws ArgumentException with the resource message.
				case "ReleaseNoteID":
					return "ReleaseNoteID";
				default:
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
