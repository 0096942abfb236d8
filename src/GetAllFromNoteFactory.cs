using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is responsible for constructing the implicit filtering call to the method <see cref="NoteRepository.GetAllFromNote"/>.
	/// This class and the other factory classes are specializations of the Method Factory pattern
	/// </summary>
	internal class GetAllFromNoteFactory : IDomainObjectFactory<Note>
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
			Note tmpBusinessEntity = new Note();

			// Columns are found by name, so the procedure's column order does not matter, but a
			// missing column makes GetOrdinal throw.
			int tmpOrdinal = reader.GetOrdinal("BelongsTo");
			// A DBNull column leaves the property at its default in a new Note instead of throwing
			// on GetString.
			if (!reader.IsDBNull(tmpOrdinal))
				tmpBusinessEntity.BelongsTo = reader.GetString(tmpOrdinal);

			tmpOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(tmpOrdinal))
				tmpBusinessEntity.CreatedBy = reader.GetString(tmpOrdinal);

			tmpOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(tmpOrdinal))
				tmpBusinessEntity.CreatedOn = reader.GetDateTime(tmpOrdinal);

			tmpOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(tmpOrdinal))
				tmpBusinessEntity.Flags = reader.GetInt32(tmpOrdinal);

			tmpOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(tmpOrdinal))
				tmpBusinessEntity.LastUpdatedBy = reader.GetString(tmpOrdinal);

			tmpOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(tmpOrdinal))
				tmpBusinessEntity.LastUpdatedOn = reader.GetDateTime(tmpOrdinal);

			tmpOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(tmpOrdinal))
				tmpBusinessEntity.LocationID = reader.GetInt32(tmpOrdinal);

			// NoteID is read as a 64-bit integer; the column must be bigint or GetInt64 throws.
			tmpOrdinal = reader.GetOrdinal("NoteID");
			if (!reader.IsDBNull(tmpOrdinal))
				tmpBusinessEntity.NoteID = reader.GetInt64(tmpOrdinal);

			tmpOrdinal = reader.GetOrdinal("NoteText");
			if (!reader.IsDBNull(tmpOrdinal))
				tmpBusinessEntity.NoteText = reader.GetString(tmpOrdinal);

			tmpOrdinal = reader.GetOrdinal("NoteTypeID");
			if (!reader.IsDBNull(tmpOrdinal))
				tmpBusinessEntity.NoteTypeID = reader.GetInt32(tmpOrdinal);

			return tmpBusinessEntity;
		}
		#endregion

		#endregion
	}
}
