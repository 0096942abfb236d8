/*
 * Reads OutboundMessage records. Three row factories turn data reader rows into OutboundMessage
 * objects, and two selection factories build the stored procedure commands for the list-all and
 * by-ID reads. A plain identity object carries search filters and paging values as one key. Each
 * selection factory both builds its command and maps parameter names for error reporting, the same
 * pairing OrderRepository uses for Order. The three row factories read the same columns with the
 * same typed getters, and the search factory also reads RCount first, so renaming a column or
 * changing its SQL type means editing each factory.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Row factory for the GetAllFromOutboundMessage result. Columns are found by name, so their
    /// order in the result set does not matter. Each must still be present, since GetOrdinal throws
    /// IndexOutOfRangeException for a missing name.
    /// </summary>
    internal class GetAllFromOutboundMessageFactory : IDomainObjectFactory<OutboundMessage>
    {
        public GetAllFromOutboundMessageFactory() { }

        public OutboundMessage Construct(IDataReader reader)
        {
            // Starts from a new OutboundMessage, so a NULL column leaves whatever default the
            // entity itself gives that property.
            var outboundMessage = new OutboundMessage();

            // Typed getters must match the column's SQL type. GetInt64 here and for JobID, KeyID
            // and Sequence needs a 64-bit column. Readers such as SqlDataReader throw
            // InvalidCastException instead of converting, e.g. when an int column is read with
            // GetInt64.
            var outboundMessageIDOrdinal = reader.GetOrdinal("OutboundMessageID");
            if(!reader.IsDBNull(outboundMessageIDOrdinal))
            outboundMessage.OutboundMessageID = reader.GetInt64(outboundMessageIDOrdinal);
            var messageXMLOrdinal = reader.GetOrdinal("MessageXML");
            if(!reader.IsDBNull(messageXMLOrdinal))
            outboundMessage.MessageXML = reader.GetString(messageXMLOrdinal);
            var sourceSystemOrdinal = reader.GetOrdinal("SourceSystem");
            if(!reader.IsDBNull(sourceSystemOrdinal))
            outboundMessage.SourceSystem = reader.GetString(sourceSystemOrdinal);
            var destinationSystemOrdinal = reader.GetOrdinal("DestinationSystem");
            if(!reader.IsDBNull(destinationSystemOrdinal))
            outboundMessage.DestinationSystem = reader.GetString(destinationSystemOrdinal);
            var jobIDOrdinal = reader.GetOrdinal("JobID");
            if(!reader.IsDBNull(jobIDOrdinal))
            outboundMessage.JobID = reader.GetInt64(jobIDOrdinal);
            var keyIDOrdinal = reader.GetOrdinal("KeyID");
            if(!reader.IsDBNull(keyIDOrdinal))
            outboundMessage.KeyID = reader.GetInt64(keyIDOrdinal);
            var messageTypeOrdinal = reader.GetOrdinal("MessageType");
            if(!reader.IsDBNull(messageTypeOrdinal))
            outboundMessage.MessageType = reader.GetString(messageTypeOrdinal);
            // Flags, Priority and RetryCount are read as 32-bit integers, unlike the 64-bit
            // identifiers above.
            var flagsOrdinal = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsOrdinal))
            outboundMessage.Flags = reader.GetInt32(flagsOrdinal);
            var sequenceOrdinal = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(sequenceOrdinal))
            outboundMessage.Sequence = reader.GetInt64(sequenceOrdinal);
            var priorityOrdinal = reader.GetOrdinal("Priority");
            if(!reader.IsDBNull(priorityOrdinal))
            outboundMessage.Priority = reader.GetInt32(priorityOrdinal);
            // IsSent and Active need bit columns for GetBoolean.
            var isSentOrdinal = reader.GetOrdinal("IsSent");
            if(!reader.IsDBNull(isSentOrdinal))
            outboundMessage.IsSent = reader.GetBoolean(isSentOrdinal);
            var responseMessageOrdinal = reader.GetOrdinal("ResponseMessage");
            if(!reader.IsDBNull(responseMessageOrdinal))
            outboundMessage.ResponseMessage = reader.GetString(responseMessageOrdinal);
            var retryCountOrdinal = reader.GetOrdinal("RetryCount");
            if(!reader.IsDBNull(retryCountOrdinal))
            outboundMessage.RetryCount = reader.GetInt32(retryCountOrdinal);
            var locationIDOrdinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(locationIDOrdinal))
            outboundMessage.LocationID = reader.GetInt32(locationIDOrdinal);
            var activeOrdinal = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(activeOrdinal))
            outboundMessage.Active = reader.GetBoolean(activeOrdinal);
            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnOrdinal))
            outboundMessage.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            var createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByOrdinal))
            outboundMessage.CreatedBy = reader.GetString(createdByOrdinal);
            var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnOrdinal))
            outboundMessage.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            // Audit columns come last, but the order of these reads has no effect because each
            // column is located by name.
            var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByOrdinal))
            outboundMessage.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            return outboundMessage;
        }
    }

    /// <summary>
    /// Builds the list-all command. The NullableIdentity argument is never read, since the
    /// procedure takes no parameters.
    /// </summary>
    internal sealed class GetAllFromOutboundMessageSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromOutboundMessageSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // GetStoredProcCommand returns a stored procedure command whose text is this procedure
            // name, with no parameters added.
            return db.GetStoredProcCommand("GetAllFromOutboundMessage");
        }

        /// <summary>
        /// With no parameters there is nothing to map, so every call throws ArgumentException. The
        /// InvalidParameterName resource text, formatted with no arguments, is the message, and
        /// dbParameter is the parameter name.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, Array.Empty<object>()), dbParameter);
        }

    }

    /// <summary>
    /// Row factory for the by-ID read. Its column list and getters match
    /// GetAllFromOutboundMessageFactory, so a schema change must be mirrored in both.
    /// </summary>
    internal sealed class GetOutboundMessageByOutboundMessageIDFactory : IDomainObjectFactory<OutboundMessage>
    {
        public GetOutboundMessageByOutboundMessageIDFactory() { }

        public OutboundMessage Construct(IDataReader reader)
        {
            var outboundMessage = new OutboundMessage();

            var outboundMessageIDOrdinal = reader.GetOrdinal("OutboundMessageID");
            if(!reader.IsDBNull(outboundMessageIDOrdinal))
            outboundMessage.OutboundMessageID = reader.GetInt64(outboundMessageIDOrdinal);
            var messageXMLOrdinal = reader.GetOrdinal("MessageXML");
            if(!reader.IsDBNull(messageXMLOrdinal))
            outboundMessage.MessageXML = reader.GetString(messageXMLOrdinal);
            var sourceSystemOrdinal = reader.GetOrdinal("SourceSystem");
            if(!reader.IsDBNull(sourceSystemOrdinal))
            outboundMessage.SourceSystem = reader.GetString(sourceSystemOrdinal);
            var destinationSystemOrdinal = reader.GetOrdinal("DestinationSystem");
            if(!reader.IsDBNull(destinationSystemOrdinal))
            outboundMessage.DestinationSystem = reader.GetString(destinationSystemOrdinal);
            var jobIDOrdinal = reader.GetOrdinal("JobID");
            if(!reader.IsDBNull(jobIDOrdinal))
            outboundMessage.JobID = reader.GetInt64(jobIDOrdinal);
            var keyIDOrdinal = reader.GetOrdinal("KeyID");
            if(!reader.IsDBNull(keyIDOrdinal))
            outboundMessage.KeyID = reader.GetInt64(keyIDOrdinal);
            var messageTypeOrdinal = reader.GetOrdinal("MessageType");
            if(!reader.IsDBNull(messageTypeOrdinal))
            outboundMessage.MessageType = reader.GetString(messageTypeOrdinal);
            var flagsOrdinal = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsOrdinal))
            outboundMessage.Flags = reader.GetInt32(flagsOrdinal);
            var sequenceOrdinal = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(sequenceOrdinal))
            outboundMessage.Sequence = reader.GetInt64(sequenceOrdinal);
            var priorityOrdinal = reader.GetOrdinal("Priority");
            if(!reader.IsDBNull(priorityOrdinal))
            outboundMessage.Priority = reader.GetInt32(priorityOrdinal);
            var isSentOrdinal = reader.GetOrdinal("IsSent");
            if(!reader.IsDBNull(isSentOrdinal))
            outboundMessage.IsSent = reader.GetBoolean(isSentOrdinal);
            var responseMessageOrdinal = reader.GetOrdinal("ResponseMessage");
            if(!reader.IsDBNull(responseMessageOrdinal))
            outboundMessage.ResponseMessage = reader.GetString(responseMessageOrdinal);
            var retryCountOrdinal = reader.GetOrdinal("RetryCount");
            if(!reader.IsDBNull(retryCountOrdinal))
            outboundMessage.RetryCount = reader.GetInt32(retryCountOrdinal);
            var locationIDOrdinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(locationIDOrdinal))
            outboundMessage.LocationID = reader.GetInt32(locationIDOrdinal);
            var activeOrdinal = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(activeOrdinal))
            outboundMessage.Active = reader.GetBoolean(activeOrdinal);
            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnOrdinal))
            outboundMessage.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            var createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByOrdinal))
            outboundMessage.CreatedBy = reader.GetString(createdByOrdinal);
            var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnOrdinal))
            outboundMessage.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByOrdinal))
            outboundMessage.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            return outboundMessage;
        }
    }

    /// <summary>
    /// Builds GetOutboundMessageByOutboundMessageID with one Int64 parameter named
    /// OutboundMessageID, the same 64-bit width the row factories read.
    /// </summary>
    internal sealed class GetOutboundMessageByOutboundMessageIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        public GetOutboundMessageByOutboundMessageIDSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, Int64 OutboundMessageID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetOutboundMessageByOutboundMessageID");

            db.AddInParameter(dbCommand, "OutboundMessageID", DbType.Int64, OutboundMessageID);

            return dbCommand;
        }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Parameter and property share the name, so it maps to itself. The comparison is
            // case-sensitive: outboundMessageID would throw ArgumentException.
            if (dbParameter == "OutboundMessageID")
            {
                return "OutboundMessageID";
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, Array.Empty<object>()), dbParameter);
        }

    }

    /// <summary>
    /// Row factory for the search result. It needs an RCount column in addition to everything the
    /// other two factories read, so it fails with IndexOutOfRangeException on a result set without
    /// RCount.
    /// </summary>
    internal class GetOutboundMessageSearchFactory : IDomainObjectFactory<OutboundMessage>
    {
        public GetOutboundMessageSearchFactory() { }

        public OutboundMessage Construct(IDataReader reader)
        {
            var outboundMessage = new OutboundMessage();

            // RCount is copied onto each OutboundMessage built from a row where it is non-NULL, so
            // each entity carries its own row's value.
            var rCountOrdinal = reader.GetOrdinal("RCount");
            if(!reader.IsDBNull(rCountOrdinal))
            outboundMessage.RCount = reader.GetInt32(rCountOrdinal);
            // From here the reads repeat those of the other two factories column for column.
            var outboundMessageIDOrdinal = reader.GetOrdinal("OutboundMessageID");
            if(!reader.IsDBNull(outboundMessageIDOrdinal))
            outboundMessage.OutboundMessageID = reader.GetInt64(outboundMessageIDOrdinal);
            var messageXMLOrdinal = reader.GetOrdinal("MessageXML");
            if(!reader.IsDBNull(messageXMLOrdinal))
            outboundMessage.MessageXML = reader.GetString(messageXMLOrdinal);
            var sourceSystemOrdinal = reader.GetOrdinal("SourceSystem");
            if(!reader.IsDBNull(sourceSystemOrdinal))
            outboundMessage.SourceSystem = reader.GetString(sourceSystemOrdinal);
            var destinationSystemOrdinal = reader.GetOrdinal("DestinationSystem");
            if(!reader.IsDBNull(destinationSystemOrdinal))
            outboundMessage.DestinationSystem = reader.GetString(destinationSystemOrdinal);
            var jobIDOrdinal = reader.GetOrdinal("JobID");
            if(!reader.IsDBNull(jobIDOrdinal))
            outboundMessage.JobID = reader.GetInt64(jobIDOrdinal);
            var keyIDOrdinal = reader.GetOrdinal("KeyID");
            if(!reader.IsDBNull(keyIDOrdinal))
            outboundMessage.KeyID = reader.GetInt64(keyIDOrdinal);
            var messageTypeOrdinal = reader.GetOrdinal("MessageType");
            if(!reader.IsDBNull(messageTypeOrdinal))
            outboundMessage.MessageType = reader.GetString(messageTypeOrdinal);
            var flagsOrdinal = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsOrdinal))
            outboundMessage.Flags = reader.GetInt32(flagsOrdinal);
            var sequenceOrdinal = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(sequenceOrdinal))
            outboundMessage.Sequence = reader.GetInt64(sequenceOrdinal);
            var priorityOrdinal = reader.GetOrdinal("Priority");
            if(!reader.IsDBNull(priorityOrdinal))
            outboundMessage.Priority = reader.GetInt32(priorityOrdinal);
            var isSentOrdinal = reader.GetOrdinal("IsSent");
            if(!reader.IsDBNull(isSentOrdinal))
            outboundMessage.IsSent = reader.GetBoolean(isSentOrdinal);
            var responseMessageOrdinal = reader.GetOrdinal("ResponseMessage");
            if(!reader.IsDBNull(responseMessageOrdinal))
            outboundMessage.ResponseMessage = reader.GetString(responseMessageOrdinal);
            var retryCountOrdinal = reader.GetOrdinal("RetryCount");
            if(!reader.IsDBNull(retryCountOrdinal))
            outboundMessage.RetryCount = reader.GetInt32(retryCountOrdinal);
            var locationIDOrdinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(locationIDOrdinal))
            outboundMessage.LocationID = reader.GetInt32(locationIDOrdinal);
            var activeOrdinal = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(activeOrdinal))
            outboundMessage.Active = reader.GetBoolean(activeOrdinal);
            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnOrdinal))
            outboundMessage.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            var createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByOrdinal))
            outboundMessage.CreatedBy = reader.GetString(createdByOrdinal);
            var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnOrdinal))
            outboundMessage.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByOrdinal))
            outboundMessage.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            return outboundMessage;
        }
    }

    /// <summary>
    /// Bundles search filters and paging settings into one object, so a single value can be passed
    /// where a selection expects one key, as GetOrderSearchIdentity is passed to Find in
    /// OrderRepository. No checks are made, so values such as a zero or negative PageSize are kept
    /// unchanged.
    /// </summary>
    internal class GetOutboundMessageSearchIdentity
    {
        /// <summary>
        /// Arguments are copied to the like-named properties. Adjacent parameters share types, such
        /// as sourceSystem and destinationSystem or jobID and keyID, so swapping two at a call site
        /// still compiles. For example, passing null for outboundMessageID and 2 for currentPage
        /// leaves OutboundMessageID null and CurrentPage 2.
        /// </summary>
        public GetOutboundMessageSearchIdentity(Int64?  outboundMessageID,String  sourceSystem,String  destinationSystem,Int64?  jobID,Int64?  keyID,String  messageType,Int32?  priority,Boolean?  isSent,Int32?  locationID,Boolean?  active,DateTime?  createdOn,String  createdBy,DateTime?  lastUpdatedOn,String  lastUpdatedBy,Int32?  currentPage,Int32?  pageSize,String  sortBy) {
             OutboundMessageID = outboundMessageID;
             SourceSystem = sourceSystem;
             DestinationSystem = destinationSystem;
             JobID = jobID;
             KeyID = keyID;
             MessageType = messageType;
             Priority = priority;
             IsSent = isSent;
             LocationID = locationID;
             Active = active;
             CreatedOn = createdOn;
             CreatedBy = createdBy;
             LastUpdatedOn = lastUpdatedOn;
             LastUpdatedBy = lastUpdatedBy;
             CurrentPage = currentPage;
             PageSize = pageSize;
             SortBy = sortBy;
        }

        /// <summary>
        /// Filter on the 64-bit message identifier. Every property has a public setter, so any
        /// filter can be changed after construction.
        /// </summary>
        public Int64?  OutboundMessageID
        {
            get;
            set;
        }

        public String  SourceSystem
        {
            get;
            set;
        }

        public String  DestinationSystem
        {
            get;
            set;
        }

        public Int64?  JobID
        {
            get;
            set;
        }

        public Int64?  KeyID
        {
            get;
            set;
        }

        public String  MessageType
        {
            get;
            set;
        }

        /// <summary>
        /// Int32? to match the Priority column that the row factories read with GetInt32.
        /// </summary>
        public Int32?  Priority
        {
            get;
            set;
        }

        /// <summary>
        /// IsSent and Active are three-valued: true, false or null.
        /// </summary>
        public Boolean?  IsSent
        {
            get;
            set;
        }

        public Int32?  LocationID
        {
            get;
            set;
        }

        public Boolean?  Active
        {
            get;
            set;
        }

        /// <summary>
        /// CreatedOn and LastUpdatedOn each hold a single DateTime? rather than a range.
        /// </summary>
        public DateTime?  CreatedOn
        {
            get;
            set;
        }

        public String  CreatedBy
        {
            get;
            set;
        }

        public DateTime?  LastUpdatedOn
        {
            get;
            set;
        }

        public String  LastUpdatedBy
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentPage, PageSize and SortBy are paging and ordering inputs; no row factory reads a
        /// column by these names.
        /// </summary>
        public Int32?  CurrentPage
        {
            get;
            set;
        }

        public Int32?  PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// SortBy is a free string and is stored without any validation.
        /// </summary>
        public String  SortBy
        {
            get;
            set;
        }

    }
}
