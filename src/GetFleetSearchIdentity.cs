/*
 * Holds the criteria for a fleet search; GetFleetSearchSelectionFactory copies each property into
 * the GetFleetSearch parameter of the same name, passing nulls through as they are.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetFleetSearchIdentity
    {
        
        /// <summary>
        /// Arguments are stored unchanged, with no check of paging values or sort text. fleetName,
        /// fleetDescription, managementCompany, multipleContractIDs and sortBy are all strings, so
        /// swapping two of them by position still compiles.
        /// </summary>
        public GetFleetSearchIdentity(
            int? fleetID, 
            short? divisionID, 
            string fleetName, 
            string fleetDescription, 
            int? statusID, 
            int? invoicingClientID, 
            int? assetID, 
            string managementCompany, 
            string multipleContractIDs, 
            int? currentPage, 
            int? pageSize, 
            string sortBy)
        {
            
            this.FleetID = fleetID;
            this.DivisionID = divisionID;
            this.FleetName = fleetName;
            this.FleetDescription = fleetDescription;
            this.StatusID = statusID;
            this.InvoicingClientID = invoicingClientID;
            this.AssetID = assetID;
            this.ManagementCompany = managementCompany;
            this.MultipleContractIDs = multipleContractIDs;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? FleetID { get; set; }
        public short? DivisionID { get; set; }
        public string FleetName { get; set; }
        public string FleetDescription { get; set; }
        public int? StatusID { get; set; }
        public int? InvoicingClientID { get; set; }
        public int? AssetID { get; set; }
        public string ManagementCompany { get; set; }
        public string MultipleContractIDs { get; set; }
        /// <summary>
        /// The setters are public, so criteria can be changed after construction and before the
        /// command is built.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
