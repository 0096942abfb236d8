/*
 * Carries the filter, paging and sorting values for the contract search. The selection factory
 * turns each property into one stored-procedure parameter with a matching name.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Every filter is nullable or a string, so a caller sets only the criteria it wants and leaves
    /// the rest null; each null is handed unchanged to its parameter.
    /// </summary>
    internal class GetContractSearchIdentity 
    {
        /// <summary>
        /// Several neighbouring arguments share a type, such as createdOnStart and createdOnEnd or
        /// fleetID and assetID, so passing them in swapped order still compiles and silently
        /// changes the search.
        /// </summary>
        public GetContractSearchIdentity(int? contractID, string contractNumber,
                                    int? locationID, int? clientID, bool? isClientContact,
                                    bool? isLabContact, bool? active, string contractName,
                                    short? divisionID, int? fleetID,
                                    int? assetID, string description,
                                    int? currentPage, int? pageSize, string sortBy, string multipleLocationIds,
                                    DateTime? createdOnStart, DateTime? createdOnEnd)
        {
            ContractID = contractID;
            ContractNumber = contractNumber;
            LocationID = locationID;
            ClientID = clientID;
            IsClientContact = isClientContact;
            IsLabContact = isLabContact;
            ContractName = contractName;
            DivisionID = divisionID;
            FleetID = fleetID;
            AssetID = assetID;
            Description = description;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            MultipleLocationIDs = multipleLocationIds;
            SortBy = sortBy;
            CreatedOnEnd = createdOnEnd;
            CreatedOnStart = createdOnStart;
        }

        public int? ContractID { get; set; }
        public string ContractNumber { get; set; }
        public int? LocationID { get; set; }
        public int? ClientID { get; set; }
        public bool? IsClientContact { get; set; }
        public bool? IsLabContact { get; set; }
        public bool? Active { get; set; }
        public string ContractName { get; set; }
        public short? DivisionID { get; set; }
        public int? FleetID { get; set; }
        public int? AssetID { get; set; }
        public string Description { get; set; }
        public int? CurrentPage { get; set; }
        /// <summary>
        /// The properties stay settable after construction, so a caller can reuse one identity,
        /// change CurrentPage or PageSize, and build a new command from it.
        /// </summary>
        public int? PageSize {get; set;}
        public string SortBy { get; set; }
        public string MultipleLocationIDs { get; set; }
        public DateTime? CreatedOnStart { get; set; }
        public DateTime? CreatedOnEnd { get; set; }
    }
}
