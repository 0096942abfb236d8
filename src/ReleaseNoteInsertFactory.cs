/*
 * Builds the InsertReleaseNote procedure command from a ReleaseNote, then reads back the ID the
 * procedure assigns. Every entity property except ReleaseNoteID becomes an input parameter, and a
 * null property is sent as a parameter that carries no value. ReleaseNoteID comes back through an
 * Int32 output parameter, which SetNewID copies onto the same entity after execution. The mapper
 * turns the procedure's camel-case parameter names into property names for validation errors.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ReleaseNoteInsertFactory : IInsertFactory<ReleaseNote>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructInsertCommand(Database db, ReleaseNote releaseNote)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("InsertReleaseNote");
			// When the property is null, the parameter is still added but without a value; the
			// overload that takes a value is used only when there is something to send. The same
			// pattern repeats for each column below, so every parameter name is present whether or
			// not it has a value.
			if (releaseNote.VersionNo == null)
			{
				db.AddInParameter(dbCommand, "versionNo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "versionNo", DbType.String, releaseNote.VersionNo);
			}
			if (releaseNote.Description == null)
			{
				db.AddInParameter(dbCommand, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "description", DbType.String, releaseNote.Description);
			}
			if (!releaseNote.ReleasedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "releasedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "releasedOn", DbType.DateTime, releaseNote.ReleasedOn);
			}
			if (releaseNote.ReleasedBy == null)
			{
				db.AddInParameter(dbCommand, "releasedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "releasedBy", DbType.String, releaseNote.ReleasedBy);
			}
			if (releaseNote.ReleaseNotes == null)
			{
				db.AddInParameter(dbCommand, "releaseNotes", DbType.Binary);
			}
			else
			{
				// The byte array goes through the full AddParameter overload so that it can pass a
				// size of -1, which SqlClient uses for max-length types. This lets arrays of any
				// length through. The parameter is marked nullable, and precision and scale are
				// zero.
				db.AddParameter(dbCommand, "releaseNotes", DbType.Binary, -1, ParameterDirection.Input, true, 0, 0, null, DataRowVersion.Default, releaseNote.ReleaseNotes);
			}
			if (releaseNote.ReleaseNotesFileName == null)
			{
				db.AddInParameter(dbCommand, "releaseNotesFileName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "releaseNotesFileName", DbType.String, releaseNote.ReleaseNotesFileName);
			}
			if (!releaseNote.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, releaseNote.Flags);
			}
			if (!releaseNote.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, releaseNote.CreatedOn);
			}
			if (releaseNote.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, releaseNote.CreatedBy);
			}
			if (!releaseNote.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, releaseNote.LastUpdatedOn);
			}
			if (releaseNote.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, releaseNote.LastUpdatedBy);
			}
			// Size 4 is the byte width of an Int32. The parameter holds a value only after the
			// command has run.
			db.AddOutParameter(dbCommand, "releaseNoteID", DbType.Int32, 4);
			return dbCommand;
		}
		/// <summary>
		/// Call this only after the command built by ConstructInsertCommand has executed, using
		/// that same command object; before that the output parameter has no value. If the
		/// procedure leaves it as DBNull, the unboxing cast to Int32 throws InvalidCastException.
		/// </summary>
		public void SetNewID(Database db, System.Data.Common.DbCommand command, ReleaseNote releaseNote)
		{
			int _releaseNoteID;
			_releaseNoteID = (Int32)db.GetParameterValue(command, "ReleaseNoteID");
			releaseNote.ReleaseNoteID = _releaseNoteID;
		}
		/// <summary>
		/// Covers the output parameter and every input parameter name added above. Any other name
		/// throws ArgumentException with the resource message.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "releaseNoteID":
					return "ReleaseNoteID";
				case "versionNo":
					return "VersionNo";
				case "description":
					return "Description";
				case "releasedOn":
					return "ReleasedOn";
				case "releasedBy":
					return "ReleasedBy";
				case "releaseNotes":
					return "ReleaseNotes";
				case "releaseNotesFileName":
					return "ReleaseNotesFileName";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				default:
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
