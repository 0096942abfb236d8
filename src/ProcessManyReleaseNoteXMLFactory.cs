/*
 * Maps a row returned by ProcessManyReleaseNoteXML onto a ReleaseNote, reading the standard
 * release-note columns plus ActionRequired. It uses the same steps as the other release-note
 * mappers: GetOrdinal for each column, a DBNull check, then a typed getter. It leaves the
 * ReleaseNotes binary content unread.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyReleaseNoteXMLFactory : IDomainObjectFactory<ReleaseNote>
	{
		/// <summary>
		/// Each call builds a fresh ReleaseNote, so no state is shared between rows.
		/// </summary>
		public ReleaseNote Construct(IDataReader reader)
		{
			ReleaseNote instanceReleaseNote = new ReleaseNote();
            int ordReleaseNoteID = reader.GetOrdinal("ReleaseNoteID");
            if (!reader.IsDBNull(ordReleaseNoteID))
            {
                // When ReleaseNoteID is NULL, the assignment is skipped and the entity keeps its
                // constructed ID.
                instanceReleaseNote.ReleaseNoteID = reader.GetInt32(ordReleaseNoteID);
            }
            int ordVersionNo = reader.GetOrdinal("VersionNo");
            if (!reader.IsDBNull(ordVersionNo))
            {
                instanceReleaseNote.VersionNo = reader.GetString(ordVersionNo);
            }
            int ordDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordDescription))
            {
                instanceReleaseNote.Description = reader.GetString(ordDescription);
            }
            int ordReleasedOn = reader.GetOrdinal("ReleasedOn");
            if (!reader.IsDBNull(ordReleasedOn))
            {
                // Dates come back as DateTime and are wrapped in Nullable, so only non-NULL
                // columns produce a value here.
                instanceReleaseNote.ReleasedOn = new Nullable<System.DateTime>(reader.GetDateTime(ordReleasedOn));
            }
            int ordReleasedBy = reader.GetOrdinal("ReleasedBy");
            if (!reader.IsDBNull(ordReleasedBy))
            {
                instanceReleaseNote.ReleasedBy = reader.GetString(ordReleasedBy);
            }
            int ordReleaseNotesFileName = reader.GetOrdinal("ReleaseNotesFileName");
            if (!reader.IsDBNull(ordReleaseNotesFileName))
            {
                instanceReleaseNote.ReleaseNotesFileName = reader.GetString(ordReleaseNotesFileName);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                // Flags is copied as a raw integer, and no bit meaning is applied.
                instanceReleaseNote.Flags = new Nullable<int>(reader.GetInt32(ordFlags));
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                instanceReleaseNote.CreatedOn = new Nullable<System.DateTime>(reader.GetDateTime(ordCreatedOn));
            }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                instanceReleaseNote.CreatedBy = reader.GetString(ordCreatedBy);
            }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                instanceReleaseNote.LastUpdatedOn = new Nullable<System.DateTime>(reader.GetDateTime(ordLastUpdatedOn));
            }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                instanceReleaseNote.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            // ActionRequired is read with GetString, so the procedure must return it as a
            // character column. Because it is looked up last, a missing column fails only after
            // every earlier property has been set on the instance that is then discarded.
            int ordActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordActionRequired))
            {
                instanceReleaseNote.ActionRequired = reader.GetString(ordActionRequired);
            }
            return instanceReleaseNote;
		}
	}
}
