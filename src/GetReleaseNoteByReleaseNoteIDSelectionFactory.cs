/*
 * Builds the GetReleaseNoteByReleaseNoteID stored-procedure command with one Int32 input
 * parameter. It also maps that parameter's name back to the entity property when a validation
 * error is reported.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetReleaseNoteByReleaseNoteIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, int ReleaseNoteID)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("GetReleaseNoteByReleaseNoteID");
			// This name must match the case used in the switch below. The repository passes the
			// name quoted in the error message to that switch, and a C# string switch compares
			// case-sensitively.
			db.AddInParameter(dbCommand, "ReleaseNoteID", DbType.Int32, ReleaseNoteID);
			return dbCommand;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "ReleaseNoteID":
					return "ReleaseNoteID";
				default:
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

	}
}
