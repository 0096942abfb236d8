/*
 * Builds one InboundMessage from the current row of a data reader by copying each named column
 * into the matching property. The caller positions the reader on a row before calling Construct,
 * and this method only reads from it, never advancing it. Every column goes through the same two
 * steps: look up its position by name, then assign the value only when it is not a database null.
 * A null column therefore leaves the property at whatever value a new InboundMessage starts with.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromInboundMessageFactory : IDomainObjectFactory<InboundMessage>
    {
        public  InboundMessage Construct(IDataReader reader)
        {
            var inboundMessage = new InboundMessage();
            // GetOrdinal resolves the column by name on every call, so column order in the result
            // set does not matter. A column missing from the result makes GetOrdinal throw rather
            // than skipping the property.
            int ordinal = reader.GetOrdinal("InboundMessageID");
            if(!reader.IsDBNull(ordinal))
            {
                // GetInt64 needs a value stored as a 64-bit integer (bigint in SQL Server),
                // because the typed getters are not required to convert from other types.
                inboundMessage.InboundMessageID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("MessageXML");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.MessageXML = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SourceSystem");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.SourceSystem = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DestinationSystem");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.DestinationSystem = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("KeyID");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.KeyID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("MessageType");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.MessageType = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                // Flags, Priority and LocationID are read as 32-bit integers, unlike
                // InboundMessageID, JobID, KeyID and Sequence, which are read as 64-bit.
                inboundMessage.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.Sequence = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("Priority");
            if (!reader.IsDBNull(ordinal))
            {
                inboundMessage.Priority = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("IsProcessed");
            if (!reader.IsDBNull(ordinal))
            {
                // IsProcessed and Active are read with GetBoolean, so those columns must hold bit
                // values.
                inboundMessage.IsProcessed = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("ErrorDescription");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.ErrorDescription = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                inboundMessage.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(ordinal))
            {
                // CreatedOn and LastUpdatedOn come back as the DateTime values the reader returns;
                // no time-zone conversion happens here.
                inboundMessage.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(ordinal))
            {
                inboundMessage.LastUpdatedBy = reader.GetString(ordinal);
            }            
            return inboundMessage;   
        }
    }
}
