/*
 * Maps a row of the GetReleaseNoteByReleaseNoteID result onto a new ReleaseNote for the
 * single-record lookup. It follows the same pattern as the list mapper: look up each column by
 * name, check it for DBNull, then copy it with a typed getter. It also reads the ReleaseNotes
 * binary column, and among the mappers shown it is the only one that fills in the stored file
 * bytes.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetReleaseNoteByReleaseNoteIDFactory : IDomainObjectFactory<ReleaseNote>
	{
		/// <summary>
		/// If any column named here is missing from the result, GetOrdinal throws partway through.
		/// The half-filled entity is then discarded and nothing is returned.
		/// </summary>
		public ReleaseNote Construct(IDataReader reader)
		{
			ReleaseNote releaseNote = new ReleaseNote();
            int ordReleaseNoteID = reader.GetOrdinal("ReleaseNoteID");
            if (!reader.IsDBNull(ordReleaseNoteID))
            {
                releaseNote.ReleaseNoteID = reader.GetInt32(ordReleaseNoteID);
            }
            int ordVersionNo = reader.GetOrdinal("VersionNo");
            if (!reader.IsDBNull(ordVersionNo))
            {
                releaseNote.VersionNo = reader.GetString(ordVersionNo);
            }
            int ordDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordDescription))
            {
                releaseNote.Description = reader.GetString(ordDescription);
            }
            int ordReleasedOn = reader.GetOrdinal("ReleasedOn");
            if (!reader.IsDBNull(ordReleasedOn))
            {
                releaseNote.ReleasedOn = new Nullable<System.DateTime>(reader.GetDateTime(ordReleasedOn));
            }
            int ordReleasedBy = reader.GetOrdinal("ReleasedBy");
            if (!reader.IsDBNull(ordReleasedBy))
            {
                releaseNote.ReleasedBy = reader.GetString(ordReleasedBy);
            }
            int ordReleaseNotes = reader.GetOrdinal("ReleaseNotes");
            if (!reader.IsDBNull(ordReleaseNotes))
            {
                // GetValue fetches the whole column value, which is then cast to byte[]. The
                // procedure must return this column as a binary SQL type, or the cast throws
                // InvalidCastException.
                releaseNote.ReleaseNotes = (reader.GetValue(ordReleaseNotes) == null) ? null : (byte[])reader.GetValue(ordReleaseNotes);
            }
            int ordReleaseNotesFileName = reader.GetOrdinal("ReleaseNotesFileName");
            if (!reader.IsDBNull(ordReleaseNotesFileName))
            {
                releaseNote.ReleaseNotesFileName = reader.GetString(ordReleaseNotesFileName);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                // Flags is copied as a raw integer, and no meaning is given to its bits here.
                releaseNote.Flags = new Nullable<int>(reader.GetInt32(ordFlags));
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                releaseNote.CreatedOn = new Nullable<System.DateTime>(reader.GetDateTime(ordCreatedOn));
            }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                releaseNote.CreatedBy = reader.GetString(ordCreatedBy);
            }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                releaseNote.LastUpdatedOn = new Nullable<System.DateTime>(reader.GetDateTime(ordLastUpdatedOn));
            }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                releaseNote.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            return releaseNote;
		}
	}
}
