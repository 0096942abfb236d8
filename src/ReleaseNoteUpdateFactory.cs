/*
 * Builds the UpdateReleaseNote stored procedure command from a ReleaseNote and maps the
 * procedure's parameter names back to ReleaseNote property names. Each optional property is tested
 * first: when it is null, the parameter is added with only its name and type; otherwise its value
 * is attached. ReleaseNotes is bound through the longer AddParameter overload with an explicit
 * size. The mapper's switch uses the same lower-camel names as the command, so an error keyed on a
 * parameter name can be reported against the matching property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// UpdateFactory for ReleaseNote
	/// </summary>
	internal class ReleaseNoteUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ReleaseNote>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ReleaseNoteUpdateFactory()
		{
		}

		/// <summary>
		/// ConstructUpdateCommand
		/// </summary>
		/// <param name="db"></param>
		/// <param name="releaseNote"></param>
		/// <returns></returns>
		public DbCommand ConstructUpdateCommand(Database db, ReleaseNote releaseNote)
		{
			var cmd = db.GetStoredProcCommand("UpdateReleaseNote");
			// The ID is added without a null check because it identifies the row to update.
			db.AddInParameter(cmd, "releaseNoteID", System.Data.DbType.Int32, releaseNote.ReleaseNoteID);
			// String fields are tested against null, while date and flag fields use HasValue.
			// Either way the parameter is added in both branches, so the procedure receives the
			// same twelve parameters on every call.
			if (releaseNote.VersionNo == null)
			{
				// The null branch declares the parameter with just its name and type and supplies
				// no value.
				db.AddInParameter(cmd, "versionNo", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "versionNo", System.Data.DbType.String, releaseNote.VersionNo);
			}

			if (releaseNote.Description == null)
			{
				db.AddInParameter(cmd, "description", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "description", System.Data.DbType.String, releaseNote.Description);
			}

			if (!releaseNote.ReleasedOn.HasValue)
			{
				db.AddInParameter(cmd, "releasedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "releasedOn", System.Data.DbType.DateTime, releaseNote.ReleasedOn);
			}

			if (releaseNote.ReleasedBy == null)
			{
				db.AddInParameter(cmd, "releasedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "releasedBy", System.Data.DbType.String, releaseNote.ReleasedBy);
			}

			if (releaseNote.ReleaseNotes == null)
			{
				db.AddInParameter(cmd, "releaseNotes", System.Data.DbType.Binary);
			}
			else
			{
				// Size -1 is the SqlClient convention for a maximum-length binary parameter, so
				// the byte content is not cut to a fixed length. The remaining arguments make it
				// an input that accepts null, with zero precision and scale, no source column and
				// the default row version.
				db.AddParameter(cmd, "releaseNotes", System.Data.DbType.Binary, -1, System.Data.ParameterDirection.Input, true, 0, 0, null, System.Data.DataRowVersion.Default, releaseNote.ReleaseNotes);
			}

			if (releaseNote.ReleaseNotesFileName == null)
			{
				db.AddInParameter(cmd, "releaseNotesFileName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "releaseNotesFileName", System.Data.DbType.String, releaseNote.ReleaseNotesFileName);
			}

			// Flags is nullable here, so an absent value produces a parameter with no value rather
			// than a zero.
			if (!releaseNote.Flags.HasValue)
			{
				db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, releaseNote.Flags);
			}

			if (!releaseNote.CreatedOn.HasValue)
			{
				db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, releaseNote.CreatedOn);
			}

			if (releaseNote.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, releaseNote.CreatedBy);
			}

			if (!releaseNote.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, releaseNote.LastUpdatedOn);
			}

			if (releaseNote.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, releaseNote.LastUpdatedBy);
			}

			// The command is only built, not executed; running it is left to the caller.
			return cmd;
		}

		/// <summary>
		/// MapDbParameterToBusinessEntityProperty
		/// </summary>
		/// <param name="dbParameter"></param>
		/// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Keys are matched case-sensitively against the names given to AddInParameter above.
			// Renaming a parameter there without updating its case here makes the lookup throw.
			switch(dbParameter)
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
				// Any other name, including one with different casing, ends in an
				// ArgumentException whose message comes from InvalidParameterName, with the
				// unknown name passed as the parameter name.
				default:
				{
					throw new ArgumentException(
						String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
				}
			}
		}
	}
}
