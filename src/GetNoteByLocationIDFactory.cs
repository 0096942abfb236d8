using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is responsible for constructing the implicit filtering call to the method <see cref="NoteRepository.GetNoteByLocationID"/>.
	/// This class and the other factory classes are specializations of the Method Factory pattern
	/// </summary>
	internal sealed class GetNoteByLocationIDFactory : IDomainObjectFactory<Note>
	{
		#region NoteRepository Factory Methods

		#region IDomainObjectFactory Implementations
		/// <summary>
		/// Constructs the business entity Note
		/// </summary>
		/// <param name="reader">An IDataReader that contains the Note information from the datasource</param>
		/// <returns>A Note business entity</returns>
		public Note Construct(IDataReader reader)
		{
			// Maps one reader row; the reader must already be positioned on a row.
			Note note = new Note();

			// Each column is checked for DBNull before it is read, so a null column keeps the
			// property's default.
			int ordinal = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(ordinal))
				note.BelongsTo = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
				note.CreatedBy = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
				note.CreatedOn = reader.GetDateTime(ordinal);

			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
				note.Flags = reader.GetInt32(ordinal);

			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
				note.LastUpdatedBy = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
				note.LastUpdatedOn = reader.GetDateTime(ordinal);

			ordinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal))
				note.LocationID = reader.GetInt32(ordinal);

			// NoteID must be a bigint column for GetInt64 to succeed.
			ordinal = reader.GetOrdinal("NoteID");
			if (!reader.IsDBNull(ordinal))
				note.NoteID = reader.GetInt64(ordinal);

			ordinal = reader.GetOrdinal("NoteText");
			if (!reader.IsDBNull(ordinal))
				note.NoteText = reader.GetString(ordinal);

			ordinal = reader.GetOrdinal("NoteTypeID");
			if (!reader.IsDBNull(ordinal))
				note.NoteTypeID = reader.GetInt32(ordinal);

			return note;
		}
		#endregion

		#endregion
	}
}
