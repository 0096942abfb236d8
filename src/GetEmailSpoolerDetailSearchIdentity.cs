/*
 * Holds the criteria for an EmailSpoolerDetail search: six filter values plus page number, page
 * size and sort key. The constructor copies each argument unchanged into its property.
 * GetEmailSpoolerDetailSearchSelectionFactory then passes every property, null or not, as a
 * procedure parameter.
 */
#region Using Directives
#endregion

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal class GetEmailSpoolerDetailSearchIdentity
    {
        public long? EmailSpoolerDetailID { get; set; }

        public long? EmailSpoolerID { get; set; }

        public int? LocationID { get; set; }

        public string BelongsTo { get; set; }

        public string RecordID { get; set; }

        public bool? Active { get; set; }
    
        public int? CurrentPage { get; set; }
        
        public int? PageSize { get; set; }
        
        public string SortBy { get; set; }
        

        /// <summary>
        /// Argument order matters: the two long IDs come first. Swapping emailSpoolerDetailID with
        /// emailSpoolerID still compiles, because both are long?.
        /// </summary>
        public GetEmailSpoolerDetailSearchIdentity(long? emailSpoolerDetailID,
            long? emailSpoolerID,
            int? locationID,
            string belongsTo,
            string recordID,
            bool? active,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            this.EmailSpoolerDetailID = emailSpoolerDetailID;
            
            this.EmailSpoolerID = emailSpoolerID;
            
            this.LocationID = locationID;
            
            this.BelongsTo = belongsTo;
            
            this.RecordID = recordID;
            
            this.Active = active;

            this.CurrentPage = currentPage;

            this.PageSize = pageSize;

            this.SortBy = sortBy;
        }
    }
}
