/*
 * Bundles the nine values for the UpdateJobTFDEFD command into one object. This lets them travel
 * as a single argument to JobUpdateTFDEFDFactory.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class JobUpdateTFDEFDIdentity
    {
        /// <summary>
        /// JobID, LocationID and ClientID are required non-nullable numbers. The other six may be
        /// null and are stored as given, without checks.
        /// </summary>
        public JobUpdateTFDEFDIdentity(Int64 jobID, int locationID, int clientID, int? clientAddressID, 
                                       int? siteID, int? targetDaysToFinish, int? estimatedDaysToFinish, 
                                       int? productionListPriority, DateTime? dateReceived)
	    {
            this.JobID = jobID;
            this.LocationID = locationID;
            this.TargetDaysToFinish = targetDaysToFinish;
            this.EstimatedDaysToFinish = estimatedDaysToFinish;
            this.ClientID = clientID;
            this.ClientAddressID = clientAddressID;
            this.SiteID = siteID;
            this.ProductionListPriority = productionListPriority;
            this.DateReceived = dateReceived;
	    }

        /// <summary>
        /// JobID is a long, matching the Int64 constructor argument it is copied from.
        /// </summary>
        public long JobID { get; set; }
        public int LocationID { get; set; }                
        public DateTime? DateReceived { get; set; }
        public int ClientID { get; set; }
        public int? ClientAddressID { get; set; }
        public int? SiteID { get; set; }
        public int? TargetDaysToFinish { get; set; }
        public int? EstimatedDaysToFinish { get; set; }
        public int? ProductionListPriority { get; set; }
               
    }
}
