/*
 * Turns the current row of a data reader into a new InboundMessage by looking up each expected
 * column by name and copying its value only when it is not DBNull. The reader must already be on a
 * row, and each call reads only that row, so one call yields one entity.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
	using System;
	using System.Text;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	internal sealed class GetInboundMessageByInboundMessageIDFactory: IDomainObjectFactory<InboundMessage> {
		/// <summary>
		/// Every column named below must exist in the result set, because GetOrdinal is called for
		/// each one before its value is checked.
		/// </summary>
		public InboundMessage Construct(IDataReader reader) {
			InboundMessage result = new InboundMessage();
			int ordinal;
			ordinal = reader.GetOrdinal("InboundMessageID");
			// A DBNull column is skipped. The property then keeps the value a freshly constructed
			// InboundMessage starts with, so a NULL JobID leaves JobID as the new object has it.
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
			// Each getter must match the column's stored type. Flags, Priority and LocationID are
			// read as 32-bit integers, while the IDs and Sequence are read as 64-bit integers, so
			// a column of a different type makes its getter fail.
			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
				result.Flags = reader.GetInt32(ordinal);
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
			// Columns that the row carries but that are not named above are ignored.
			return result;
		}
	}
}
