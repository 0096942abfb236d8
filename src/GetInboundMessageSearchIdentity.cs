/*
 * Carries the filter, paging and sort values for an inbound message search in one object. The
 * search selection factory turns each property into a stored-procedure parameter of the same name
 * in camel case. Changing a property here means changing that factory's parameter list and name
 * switch as well.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    
    
    internal class GetInboundMessageSearchIdentity {
        
        /// <summary>
        /// Copies each of the sixteen arguments into the property of the same name. Nothing is
        /// validated or defaulted, so null strings and null nullable values pass unchanged to the
        /// command parameters.
        /// </summary>
        public GetInboundMessageSearchIdentity(System.Nullable<long> inboundMessageID, string sourceSystem, string destinationSystem, System.Nullable<long> jobID, System.Nullable<long> keyID, string messageType, System.Nullable<bool> isProcessed, System.Nullable<int> locationID, System.Nullable<bool> active, System.Nullable<System.DateTime> createdOn, string createdBy, System.Nullable<System.DateTime> lastUpdatedOn, string lastUpdatedBy, System.Nullable<int> currentPage, System.Nullable<int> pageSize, string sortBy) {
            this.InboundMessageID = inboundMessageID;
            this.SourceSystem = sourceSystem;
            this.DestinationSystem = destinationSystem;
            this.JobID = jobID;
            this.KeyID = keyID;
            this.MessageType = messageType;
            this.IsProcessed = isProcessed;
            this.LocationID = locationID;
            this.Active = active;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
            this.LastUpdatedOn = lastUpdatedOn;
            this.LastUpdatedBy = lastUpdatedBy;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        
        /// <summary>
        /// There is no property for MessageXML, Flags, Sequence, Priority or ErrorDescription, so
        /// searches cannot filter on those columns even though the search rows return them.
        /// </summary>
        public System.Nullable<long> InboundMessageID { get; set;}

        public string SourceSystem { get; set;}
        
        public string DestinationSystem { get; set;}
        
        public System.Nullable<long> JobID { get; set;}
        
        public System.Nullable<long> KeyID { get; set;}
        
        public string MessageType { get; set;}
        
        public System.Nullable<bool> IsProcessed { get; set;}
        
        public System.Nullable<int> LocationID { get; set;}
        
        public System.Nullable<bool> Active { get; set;}
        
        public System.Nullable<System.DateTime> CreatedOn { get; set;}
        
        public string CreatedBy { get; set;}
        
        public System.Nullable<System.DateTime> LastUpdatedOn { get; set;}
        
        public string LastUpdatedBy { get; set;}
        
        /// <summary>
        /// CurrentPage, PageSize and SortBy are not checked here. A zero or negative page value, or
        /// any sort string, is sent exactly as given.
        /// </summary>
        public System.Nullable<int> CurrentPage { get; set;}
        
        public System.Nullable<int> PageSize { get; set;}
        
        public string SortBy { get; set;}
    }
}
