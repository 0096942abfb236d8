/*
 * Turns one result row into a Note, copying each of ten named columns onto the matching property
 * when it is not NULL. Construct reads only the current row and does not advance the reader.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyNoteXMLFactory : IDomainObjectFactory<Note>
	{
		#region IDomainObjectFactory Members
		/// <summary>
		/// Columns are found by name, and a missing one throws IndexOutOfRangeException from
		/// GetOrdinal. NULL columns are skipped, so the property keeps its initial value.
		/// </summary>
		public Note Construct(IDataReader reader)
		{
			Note note = new Note();
			int ordinal;

			ordinal = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(ordinal))
			{
                note.BelongsTo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				note.CreatedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				note.CreatedOn = reader.GetDateTime(ordinal);
			}

			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				note.Flags = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				note.LastUpdatedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				note.LastUpdatedOn = reader.GetDateTime(ordinal);
			}

			ordinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal))
			{
                note.LocationID = reader.GetInt32(ordinal);
            }

			ordinal = reader.GetOrdinal("NoteID");
			if (!reader.IsDBNull(ordinal))
			{
				// NoteID is read as a 64-bit integer, while LocationID, NoteTypeID and Flags are
				// read as 32-bit, so the column types must match those widths or the getter throws
				// InvalidCastException.
				note.NoteID = reader.GetInt64(ordinal);
			}

			ordinal = reader.GetOrdinal("NoteText");
			if (!reader.IsDBNull(ordinal))
			{
				note.NoteText = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("NoteTypeID");
			if (!reader.IsDBNull(ordinal))
			{
				note.NoteTypeID = reader.GetInt32(ordinal);
			}

			return note;
		}

		#endregion
	}
}
