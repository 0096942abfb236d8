/*
 * Maps one row of the GetAllFromReleaseNote result set onto a new ReleaseNote for the repository's
 * list query. Each column is looked up by name and tested for DBNull, and its value is copied only
 * when it holds one, so a NULL column leaves that property at the value the ReleaseNote
 * constructor gave it. The ReleaseNotes binary column is never read here, so entities built by
 * this mapper carry no file content.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromReleaseNoteFactory : IDomainObjectFactory<ReleaseNote>
	{
		/// <summary>
		/// Reads the row the reader is already positioned on and never calls Read, so the caller
		/// moves the reader from row to row.
		/// </summary>
		public ReleaseNote Construct(IDataReader reader)
		{
			ReleaseNote releaseNote = new ReleaseNote();
            // GetOrdinal throws when the named column is absent. The procedure must therefore
            // return every column named below, even when its values are NULL.
            int ordReleaseNoteID = reader.GetOrdinal("ReleaseNoteID");
            if (!reader.IsDBNull(ordReleaseNoteID))
            {
                // GetInt32 needs an integer column in the result set. Any other SQL type makes the
                // typed getter throw InvalidCastException.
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
                // A NULL ReleasedOn skips this assignment rather than writing null, so the
                // property keeps whatever value it had after construction.
                releaseNote.ReleasedOn = new Nullable<System.DateTime>(reader.GetDateTime(ordReleasedOn));
            }
            int ordReleasedBy = reader.GetOrdinal("ReleasedBy");
            if (!reader.IsDBNull(ordReleasedBy))
            {
                releaseNote.ReleasedBy = reader.GetString(ordReleasedBy);
            }
            int ordReleaseNotesFileName = reader.GetOrdinal("ReleaseNotesFileName");
            if (!reader.IsDBNull(ordReleaseNotesFileName))
            {
                releaseNote.ReleaseNotesFileName = reader.GetString(ordReleaseNotesFileName);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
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
