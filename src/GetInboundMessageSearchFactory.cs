/*
 * Turns one row of a search result into an InboundMessage, reading the same columns as the by-ID
 * row mapper plus a leading RCount column. Each column is found by name, and its value is copied
 * only when it is not DBNull. The reader must already be on a row, and each call builds one entity
 * from that row alone.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
	using System;
	using System.Text;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	internal class GetInboundMessageSearchFactory: IDomainObjectFactory<InboundMessage> {
		/// <summary>
		/// Every column named here must be present in the search result, so the rows must carry
		/// RCount as well as every entity column. A missing one makes GetOrdinal fail before any
		/// value is read.
		/// </summary>
		public InboundMessage Construct(IDataReader reader) {
			InboundMessage result = new InboundMessage();
			int ordinal;
			// RCount is read as a 32-bit integer from the row like any other column, so every
			// entity built from the result gets the value held in its own row.
			ordinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordinal))
				result.RCount = reader.GetInt32(ordinal);
			ordinal = reader.GetOrdinal("InboundMessageID");
			if (!reader.IsDBNull(ordinal))
				result.InboundMessageID = reader.GetInt64(ordinal);
			ordinal = reader.GetOrdinal("MessageXML");
			if (!reader.IsDBNull(ordinal))
				result.MessageXML = reader.GetString(ordinal);
			ordinal = reader.GetOrdinal("SourceSystem");
			if (!reader.IsDBNull(ordinal))
				result.SourceSystem = reader.GetString(ordinal);
			ordinal = reader.GetOrdinal("DestinationSystem");
			if (!reader.IsDBNull(ordinal))
				result.DestinationSystem = reader.GetString(ordinal);
			ordinal = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(ordinal))
				result.JobID = reader.GetInt64(ordinal);
			ordinal = reader.GetOrdinal("KeyID");
			if (!reader.IsDBNull(ordinal))
				result.KeyID = reader.GetInt64(ordinal);
			ordinal = reader.GetOrdinal("MessageType");
			if (!reader.IsDBNull(ordinal))
				result.MessageType = reader.GetString(ordinal);
			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
				result.Flags = reader.GetInt32(ordinal);
			// As in the by-ID mapper, Sequence is read as 64-bit and Priority as 32-bit, so the
			// column types must match these getters.
			ordinal = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(ordinal))
				result.Sequence = reader.GetInt64(ordinal);
			ordinal = reader.GetOrdinal("Priority");
			if (!reader.IsDBNull(ordinal))
				result.Priority = reader.GetInt32(ordinal);
			ordinal = reader.GetOrdinal("IsProcessed");
			if (!reader.IsDBNull(ordinal))
				result.IsProcessed = reader.GetBoolean(ordinal);
			ordinal = reader.GetOrdinal("ErrorDescription");
			if (!reader.IsDBNull(ordinal))
				result.ErrorDescription = reader.GetString(ordinal);
			ordinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal))
				result.LocationID = reader.GetInt32(ordinal);
			ordinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinal))
				result.Active = reader.GetBoolean(ordinal);
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
				result.CreatedOn = reader.GetDateTime(ordinal);
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
				result.CreatedBy = reader.GetString(ordinal);
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
				result.LastUpdatedOn = reader.GetDateTime(ordinal);
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
				result.LastUpdatedBy = reader.GetString(ordinal);
			// When a column was DBNull, the returned entity holds the property's initial value
			// rather than an explicit null marker.
			return result;
		}
	}
}
