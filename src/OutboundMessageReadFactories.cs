namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Maps one row from GetAllFromOutboundMessage. Every listed column must exist in the result
    /// set because GetOrdinal throws for a missing name; a database null leaves the property at its
    /// default.
    /// </summary>
    internal class GetAllFromOutboundMessageFactory : IDomainObjectFactory<OutboundMessage>
    {
        public GetAllFromOutboundMessageFactory() { }

        public OutboundMessage Construct(IDataReader reader)
        {
            var outboundMessage = new OutboundMessage();

            var ordinal0 = reader.GetOrdinal("OutboundMessageID");
            if(!reader.IsDBNull(ordinal0))
            outboundMessage.OutboundMessageID = reader.GetInt64(ordinal0);
            var ordinal1 = reader.GetOrdinal("MessageXML");
            if(!reader.IsDBNull(ordinal1))
            outboundMessage.MessageXML = reader.GetString(ordinal1);
            var ordinal2 = reader.GetOrdinal("SourceSystem");
            if(!reader.IsDBNull(ordinal2))
            outboundMessage.SourceSystem = reader.GetString(ordinal2);
            var ordinal3 = reader.GetOrdinal("DestinationSystem");
            if(!reader.IsDBNull(ordinal3))
            outboundMessage.DestinationSystem = reader.GetString(ordinal3);
            var ordinal4 = reader.GetOrdinal("JobID");
            if(!reader.IsDBNull(ordinal4))
            outboundMessage.JobID = reader.GetInt64(ordinal4);
            var ordinal5 = reader.GetOrdinal("KeyID");
            if(!reader.IsDBNull(ordinal5))
            outboundMessage.KeyID = reader.GetInt64(ordinal5);
            var ordinal6 = reader.GetOrdinal("MessageType");
            if(!reader.IsDBNull(ordinal6))
            outboundMessage.MessageType = reader.GetString(ordinal6);
            var ordinal7 = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(ordinal7))
            outboundMessage.Flags = reader.GetInt32(ordinal7);
            var ordinal8 = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(ordinal8))
            outboundMessage.Sequence = reader.GetInt64(ordinal8);
            var ordinal9 = reader.GetOrdinal("Priority");
            if(!reader.IsDBNull(ordinal9))
            outboundMessage.Priority = reader.GetInt32(ordinal9);
            var ordinal10 = reader.GetOrdinal("IsSent");
            if(!reader.IsDBNull(ordinal10))
            outboundMessage.IsSent = reader.GetBoolean(ordinal10);
            var ordinal11 = reader.GetOrdinal("ResponseMessage");
            if(!reader.IsDBNull(ordinal11))
            outboundMessage.ResponseMessage = reader.GetString(ordinal11);
            var ordinal12 = reader.GetOrdinal("RetryCount");
            if(!reader.IsDBNull(ordinal12))
            outboundMessage.RetryCount = reader.GetInt32(ordinal12);
            var ordinal13 = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(ordinal13))
            outboundMessage.LocationID = reader.GetInt32(ordinal13);
            var ordinal14 = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(ordinal14))
            outboundMessage.Active = reader.GetBoolean(ordinal14);
            var ordinal15 = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(ordinal15))
            outboundMessage.CreatedOn = reader.GetDateTime(ordinal15);
            var ordinal16 = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(ordinal16))
            outboundMessage.CreatedBy = reader.GetString(ordinal16);
            var ordinal17 = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(ordinal17))
            outboundMessage.LastUpdatedOn = reader.GetDateTime(ordinal17);
            var ordinal18 = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(ordinal18))
            outboundMessage.LastUpdatedBy = reader.GetString(ordinal18);
            return outboundMessage;
        }
    }

    /// <summary>
    /// The GetAllFromOutboundMessage procedure takes no parameters, so the identity argument is
    /// ignored.
    /// </summary>
    internal sealed class GetAllFromOutboundMessageSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromOutboundMessageSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromOutboundMessage");
        }

        /// <summary>
        /// With no parameters there is no name to map, so any call is treated as an invalid
        /// parameter name.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, Array.Empty<object>()), dbParameter);
        }

    }

    /// <summary>
    /// Same column set and type rules as GetAllFromOutboundMessageFactory, applied to the single
    /// row returned by key.
    /// </summary>
    internal sealed class GetOutboundMessageByOutboundMessageIDFactory : IDomainObjectFactory<OutboundMessage>
    {
        public GetOutboundMessageByOutboundMessageIDFactory() { }

        public OutboundMessage Construct(IDataReader reader)
        {
            var outboundMessage = new OutboundMessage();

            var ordinal0 = reader.GetOrdinal("OutboundMessageID");
            if(!reader.IsDBNull(ordinal0))
            outboundMessage.OutboundMessageID = reader.GetInt64(ordinal0);
            var ordinal1 = reader.GetOrdinal("MessageXML");
            if(!reader.IsDBNull(ordinal1))
            outboundMessage.MessageXML = reader.GetString(ordinal1);
            var ordinal2 = reader.GetOrdinal("SourceSystem");
            if(!reader.IsDBNull(ordinal2))
            outboundMessage.SourceSystem = reader.GetString(ordinal2);
            var ordinal3 = reader.GetOrdinal("DestinationSystem");
            if(!reader.IsDBNull(ordinal3))
            outboundMessage.DestinationSystem = reader.GetString(ordinal3);
            var ordinal4 = reader.GetOrdinal("JobID");
            if(!reader.IsDBNull(ordinal4))
            outboundMessage.JobID = reader.GetInt64(ordinal4);
            var ordinal5 = reader.GetOrdinal("KeyID");
            if(!reader.IsDBNull(ordinal5))
            outboundMessage.KeyID = reader.GetInt64(ordinal5);
            var ordinal6 = reader.GetOrdinal("MessageType");
            if(!reader.IsDBNull(ordinal6))
            outboundMessage.MessageType = reader.GetString(ordinal6);
            var ordinal7 = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(ordinal7))
            outboundMessage.Flags = reader.GetInt32(ordinal7);
            var ordinal8 = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(ordinal8))
            outboundMessage.Sequence = reader.GetInt64(ordinal8);
            var ordinal9 = reader.GetOrdinal("Priority");
            if(!reader.IsDBNull(ordinal9))
            outboundMessage.Priority = reader.GetInt32(ordinal9);
            var ordinal10 = reader.GetOrdinal("IsSent");
            if(!reader.IsDBNull(ordinal10))
            outboundMessage.IsSent = reader.GetBoolean(ordinal10);
            var ordinal11 = reader.GetOrdinal("ResponseMessage");
            if(!reader.IsDBNull(ordinal11))
            outboundMessage.ResponseMessage = reader.GetString(ordinal11);
            var ordinal12 = reader.GetOrdinal("RetryCount");
            if(!reader.IsDBNull(ordinal12))
            outboundMessage.RetryCount = reader.GetInt32(ordinal12);
            var ordinal13 = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(ordinal13))
            outboundMessage.LocationID = reader.GetInt32(ordinal13);
            var ordinal14 = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(ordinal14))
            outboundMessage.Active = reader.GetBoolean(ordinal14);
            var ordinal15 = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(ordinal15))
            outboundMessage.CreatedOn = reader.GetDateTime(ordinal15);
            var ordinal16 = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(ordinal16))
            outboundMessage.CreatedBy = reader.GetString(ordinal16);
            var ordinal17 = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(ordinal17))
            outboundMessage.LastUpdatedOn = reader.GetDateTime(ordinal17);
            var ordinal18 = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(ordinal18))
            outboundMessage.LastUpdatedBy = reader.GetString(ordinal18);
            return outboundMessage;
        }
    }

    internal sealed class GetOutboundMessageByOutboundMessageIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        public GetOutboundMessageByOutboundMessageIDSelectionFactory() { }

        /// <summary>
        /// The key is a 64-bit value to match the bigint OutboundMessageID column read by the
        /// factories.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, Int64 OutboundMessageID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetOutboundMessageByOutboundMessageID");

            db.AddInParameter(dbCommand, "OutboundMessageID", DbType.Int64, OutboundMessageID);

            return dbCommand;
        }

        /// <summary>
        /// Only the key parameter exists, and it maps to the property of the same name.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            if (dbParameter == "OutboundMessageID")
            {
                return "OutboundMessageID";
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, Array.Empty<object>()), dbParameter);
        }

    }

    /// <summary>
    /// Search rows carry RCount as an extra first column alongside the message columns. Each row
    /// holds the same value, which callers can use as the count of matches for paging.
    /// </summary>
    internal class GetOutboundMessageSearchFactory : IDomainObjectFactory<OutboundMessage>
    {
        public GetOutboundMessageSearchFactory() { }

        public OutboundMessage Construct(IDataReader reader)
        {
            var outboundMessage = new OutboundMessage();

            var ordinal0 = reader.GetOrdinal("RCount");
            // RCount is read as a 32-bit int, so the procedure must return it as int, not bigint.
            if(!reader.IsDBNull(ordinal0))
            outboundMessage.RCount = reader.GetInt32(ordinal0);
            var ordinal1 = reader.GetOrdinal("OutboundMessageID");
            if(!reader.IsDBNull(ordinal1))
            outboundMessage.OutboundMessageID = reader.GetInt64(ordinal1);
            var ordinal2 = reader.GetOrdinal("MessageXML");
            if(!reader.IsDBNull(ordinal2))
            outboundMessage.MessageXML = reader.GetString(ordinal2);
            var ordinal3 = reader.GetOrdinal("SourceSystem");
            if(!reader.IsDBNull(ordinal3))
            outboundMessage.SourceSystem = reader.GetString(ordinal3);
            var ordinal4 = reader.GetOrdinal("DestinationSystem");
            if(!reader.IsDBNull(ordinal4))
            outboundMessage.DestinationSystem = reader.GetString(ordinal4);
            var ordinal5 = reader.GetOrdinal("JobID");
            if(!reader.IsDBNull(ordinal5))
            outboundMessage.JobID = reader.GetInt64(ordinal5);
            var ordinal6 = reader.GetOrdinal("KeyID");
            if(!reader.IsDBNull(ordinal6))
            outboundMessage.KeyID = reader.GetInt64(ordinal6);
            var ordinal7 = reader.GetOrdinal("MessageType");
            if(!reader.IsDBNull(ordinal7))
            outboundMessage.MessageType = reader.GetString(ordinal7);
            var ordinal8 = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(ordinal8))
            outboundMessage.Flags = reader.GetInt32(ordinal8);
            var ordinal9 = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(ordinal9))
            outboundMessage.Sequence = reader.GetInt64(ordinal9);
            var ordinal10 = reader.GetOrdinal("Priority");
            if(!reader.IsDBNull(ordinal10))
            outboundMessage.Priority = reader.GetInt32(ordinal10);
            var ordinal11 = reader.GetOrdinal("IsSent");
            if(!reader.IsDBNull(ordinal11))
            outboundMessage.IsSent = reader.GetBoolean(ordinal11);
            var ordinal12 = reader.GetOrdinal("ResponseMessage");
            if(!reader.IsDBNull(ordinal12))
            outboundMessage.ResponseMessage = reader.GetString(ordinal12);
            var ordinal13 = reader.GetOrdinal("RetryCount");
            if(!reader.IsDBNull(ordinal13))
            outboundMessage.RetryCount = reader.GetInt32(ordinal13);
            var ordinal14 = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(ordinal14))
            outboundMessage.LocationID = reader.GetInt32(ordinal14);
            var ordinal15 = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(ordinal15))
            outboundMessage.Active = reader.GetBoolean(ordinal15);
            var ordinal16 = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(ordinal16))
            outboundMessage.CreatedOn = reader.GetDateTime(ordinal16);
            var ordinal17 = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(ordinal17))
            outboundMessage.CreatedBy = reader.GetString(ordinal17);
            var ordinal18 = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(ordinal18))
            outboundMessage.LastUpdatedOn = reader.GetDateTime(ordinal18);
            var ordinal19 = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(ordinal19))
            outboundMessage.LastUpdatedBy = reader.GetString(ordinal19);
            return outboundMessage;
        }
    }

    /// <summary>
    /// Holds the search filters for outbound messages. Null members stand for filters that are left
    /// out. CurrentPage, PageSize and SortBy carry paging and ordering options rather than filters.
    /// </summary>
    internal class GetOutboundMessageSearchIdentity
    {
        /// <summary>
        /// Parameters are assigned in the same order they appear. Callers must match this order,
        /// since several neighbouring parameters share a type and a swap would still compile.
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
        /// Nullable so the search can leave the key unset and match all messages.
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

        public Int32?  Priority
        {
            get;
            set;
        }

        /// <summary>
        /// Null leaves the sent state unfiltered, whereas false restricts results to unsent
        /// messages.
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
        /// CurrentPage and PageSize pass to the procedure unchecked here; zero, negative or null
        /// values are left for it to handle.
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
        /// Passed as a plain string; this class applies no check to it before it reaches the
        /// procedure.
        /// </summary>
        public String  SortBy
        {
            get;
            set;
        }

    }
}
