/*
 * Maps a row of the GetReleaseNoteSearch result onto a ReleaseNote. Besides the usual release-note
 * columns it reads the extra RCount column, which the other mappers shown do not read.
 * ReleaseNotes binary content is not read, so search results carry only the descriptive and audit
 * columns. Each column is copied only when it is not DBNull.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetReleaseNoteSearchFactory : IDomainObjectFactory<ReleaseNote>
	{
		/// <summary>
		/// Because RCount is looked up first, a search procedure that leaves this column out fails
		/// at GetOrdinal before any other column is read.
		/// </summary>
		public ReleaseNote Construct(IDataReader reader)
		{
			ReleaseNote readerReleaseNote = new ReleaseNote();
            int ordRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordRCount))
            {
                // When RCount is NULL, the assignment is skipped and the property keeps its
                // constructed value.
                readerReleaseNote.RCount = reader.GetInt32(ordRCount);
            }
            int ordReleaseNoteID = reader.GetOrdinal("ReleaseNoteID");
            if (!reader.IsDBNull(ordReleaseNoteID))
            {
                readerReleaseNote.ReleaseNoteID = reader.GetInt32(ordReleaseNoteID);
            }
            int ordVersionNo = reader.GetOrdinal("VersionNo");
            if (!reader.IsDBNull(ordVersionNo))
            {
                readerReleaseNote.VersionNo = reader.GetString(ordVersionNo);
            }
            int ordDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordDescription))
            {
                readerReleaseNote.Description = reader.GetString(ordDescription);
            }
            int ordReleasedOn = reader.GetOrdinal("ReleasedOn");
            if (!reader.IsDBNull(ordReleasedOn))
            {
                // ReleasedOn, CreatedOn and LastUpdatedOn are wrapped in Nullable<DateTime>, so a
                // non-NULL database date always arrives as a value-holding nullable.
                readerReleaseNote.ReleasedOn = new Nullable<System.DateTime>(reader.GetDateTime(ordReleasedOn));
            }
            int ordReleasedBy = reader.GetOrdinal("ReleasedBy");
            if (!reader.IsDBNull(ordReleasedBy))
            {
                readerReleaseNote.ReleasedBy = reader.GetString(ordReleasedBy);
            }
            int ordReleaseNotesFileName = reader.GetOrdinal("ReleaseNotesFileName");
            if (!reader.IsDBNull(ordReleaseNotesFileName))
            {
                readerReleaseNote.ReleaseNotesFileName = reader.GetString(ordReleaseNotesFileName);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                // Flags reaches the entity unchanged; the search mapper does no decoding of it.
                readerReleaseNote.Flags = new Nullable<int>(reader.GetInt32(ordFlags));
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                readerReleaseNote.CreatedOn = new Nullable<System.DateTime>(reader.GetDateTime(ordCreatedOn));
            }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                readerReleaseNote.CreatedBy = reader.GetString(ordCreatedBy);
            }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                readerReleaseNote.LastUpdatedOn = new Nullable<System.DateTime>(reader.GetDateTime(ordLastUpdatedOn));
            }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                readerReleaseNote.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            return readerReleaseNote;
		}
	}
}
